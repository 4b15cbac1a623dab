using UnityEngine;

public class CheckPointsScript : MonoBehaviour {
	/// <summary>
	/// Static, so every checkpoint shares it, and nothing here resets it. Entering the same trigger
	/// again counts again.
	/// </summary>
	public static int Counter = 0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider Col)
	{
		if (Col.tag == "Player")
		{
			Counter += 1;
		}
	}
}
