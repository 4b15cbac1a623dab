using UnityEngine;

public class CameraMovementScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // The vertical touch axis pitches and the horizontal one yaws; amounts are per frame, not
        // scaled by frame time.
        gameObject.transform.Rotate(TouchControlsKit.InputManager.GetAxis("cam", "Vertical"), TouchControlsKit.InputManager.GetAxis("cam", "Horizontal"), 0);



    }
}
