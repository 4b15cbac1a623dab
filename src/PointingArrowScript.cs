using UnityEngine;

public class PointingArrowScript : MonoBehaviour {

    public Transform Target;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Re-aimed every frame so the arrow follows a moving Target.
        transform.LookAt(Target);
    }
}
