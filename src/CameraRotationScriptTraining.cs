using UnityEngine;

public class CameraRotationScriptTraining : MonoBehaviour {
	public GameObject TargetCar;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (gameObject.GetComponent<Camera> ().enabled == true)
		{
			// Turns 15 degrees per second about the vertical axis, so one full orbit takes 24
			// seconds.
			transform.RotateAround (TargetCar.transform.position, Vector3.up, Time.deltaTime*15);
		}
	}
}
