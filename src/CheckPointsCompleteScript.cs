/*
 * Counts Timer down while the player's car stays inside this trigger below speed 5, and when it
 * reaches zero sets TrainingCameraRotationScript._GameComplete and stops counting.
 */
using UnityEngine;

public class CheckPointsCompleteScript : MonoBehaviour {
	public float Timer;
	public bool _abc;

	public GameObject PlayerCar;
	// Use this for initialization
	void Start () {
		_abc = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (_abc)
		{
			if (Timer > 0)
			{
				Timer -= Time.deltaTime;
			}
			if (Timer <= 0)
			{
				TrainingCameraRotationScript._GameComplete = true;
				_abc = false;
			}
		}
	}
	void OnTriggerStay(Collider Col)
	{
		if (Col.tag == "Player" && PlayerCar.GetComponent<RCC_CarControllerV3>().speed < 5)
		{
			_abc = true;
		}
	}

	/// <summary>
	/// Only an exit at speed 5 or more stops the countdown, and Timer is never reset, so a later
	/// slow stop resumes from the time that was left.
	/// </summary>
	void OnTriggerExit(Collider Col)
	{
		if (Col.tag == "Player" && PlayerCar.GetComponent<RCC_CarControllerV3>().speed >= 5)
		{
			_abc = false;
		}
	}
}
