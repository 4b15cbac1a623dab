using UnityEngine;

/// <summary>
/// Chase camera that trails a tagged target at a set distance with damped yaw and height, and zooms
/// the field of view on a two-finger pinch.
/// </summary>
public class SmoothFollowCSharp : MonoBehaviour {
	public Transform target;
	public static bool _Steering = true;
	public static bool _GearChange;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	public float perspectiveZoomSpeed = 0.1f;        // The rate of change of the field of view in perspective mode.
	public float orthoZoomSpeed = 0.1f;    

	void Start()
	{
		target = GameObject.FindGameObjectWithTag ("Forward").transform;
	}

	void LateUpdate () 
	{

		// True follows the "Forward"-tagged object and false the "Reverse" one. The target is
		// looked up every frame, so a change to the static flag takes effect on the next
		// LateUpdate.
		if(_GearChange == true)
		{
			target = GameObject.FindGameObjectWithTag("Forward").transform;
		}
		if(_GearChange == false)
		{
			target = GameObject.FindGameObjectWithTag("Reverse").transform;
		}
		
		// Calculate the current rotation angles
		var wantedRotationAngle = target.eulerAngles.y;
		var wantedHeight = target.position.y + height;
		
		var currentRotationAngle = transform.eulerAngles.y;
		var currentHeight = transform.position.y;
		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		// Damp the height
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		var currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		
		transform.position = target.position;
		// The camera sits `distance` units behind the target along the damped yaw, so it swings
		// round smoothly instead of snapping to the target's heading.
		transform.position -= currentRotation * Vector3.forward * distance;
		
		// Set the height of the camera
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
		
		transform.LookAt (target);
	}
	public void Update()
	{
		// If there are two touches on the device...
		if(_Steering)
		{
			// Pinch zoom runs only while _Steering is set.
			if (Input.touchCount == 2)
			{
				// Store both touches.
				Touch touchZero = Input.GetTouch(0);
				Touch touchOne = Input.GetTouch(1);
				
				// Find the position in the previous frame of each touch.
				Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
				Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
				
				// Find the magnitude of the vector (the distance) between the touches in each frame.
				float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
				float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
				
				// Find the difference in the distances between each frame.
				float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

				// Spreading the fingers makes the difference negative and zooms in. At 0.1, a 50
				// px spread lowers the field of view by 5 degrees.
				GetComponent<Camera>().fieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed;
				// The field of view is kept between 20 and 80 degrees.
				GetComponent<Camera>().fieldOfView = Mathf.Clamp(GetComponent<Camera>().fieldOfView, 20f, 80f);
				
	}
		}
}
}
