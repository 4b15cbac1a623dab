using UnityEngine;

public class CameraLokkScript : MonoBehaviour {

	public GameObject Target;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Re-aims every frame, so Target must stay assigned while this runs.
		transform.LookAt(Target.transform);
	}
}
