/*
 * Moves this object toward one of HomeScript's Points, chosen by HomeScript's PointsCounter, and
 * switches the main camera between this travel and SmoothFollowMain. NextButton or PreviousButton
 * shifts the counter, disables SmoothFollowMain, points it at the new point and sets move.
 * FixedUpdate then steps toward that point and re-enables the follow once close. Every fixed step
 * it also shows or hides the Next and Previous buttons based on the counter.
 */
using UnityEngine;

public class CameraTransitionScript : MonoBehaviour {
	public GameObject Next;
	public GameObject Previous;
	public GameObject Home_Script;
	public GameObject MainCamera;
	/// <summary>
	/// Set by either button and cleared on arrival. While it is false, FixedUpdate only updates the
	/// buttons.
	/// </summary>
	bool move;
	// Use this for initialization
	void Start () {
		// The counter starts at 1. Ten Next presses reach 11, so Points is read at every index
		// from 1 to 11.
		Home_Script.GetComponent<HomeScript>().PointsCounter = 1;
	}

	// Update is called once per frame
	void FixedUpdate () {
		Debug.Log ("abc"+Home_Script.GetComponent<HomeScript>().PointsCounter);
	if (move) {

				transform.LookAt (Home_Script.GetComponent<HomeScript>().Points [Home_Script.GetComponent<HomeScript>().PointsCounter].transform);

		// Inside FixedUpdate, Time.deltaTime is the fixed step, so the speed is 20 units per
		// second. With a 0.02 s step, that is 0.4 units per call.
		transform.position = Vector3.MoveTowards (transform.position, Home_Script.GetComponent<HomeScript>().Points [Home_Script.GetComponent<HomeScript>().PointsCounter].transform.position, Time.deltaTime * 20);
		float distance = Vector3.Distance (transform.position, Home_Script.GetComponent<HomeScript>().Points[Home_Script.GetComponent<HomeScript>().PointsCounter].transform.position);
		// Arrival counts as within 2.5 units of the point, not an exact match.
		if(distance <= 2.5f)
		{
			MainCamera.GetComponent<SmoothFollowMain>().enabled = true;
			move = false;
			}
		}
		// Point 1, where the garage opens, hides Previous and point 11 hides Next. Any other value
		// shows both.
		if (Home_Script.GetComponent<HomeScript>().PointsCounter == 1) {
			Next.SetActive(true);
			Previous.SetActive(false);
		} else if (Home_Script.GetComponent<HomeScript>().PointsCounter == 11) {
			Next.SetActive(false);
			Previous.SetActive(true);
		} else {
			Next.SetActive(true);
			Previous.SetActive(true);
		}
	}

	public void NextButton()
	{
		// No bound is checked here. Presses stay in range only because FixedUpdate hides Next at
		// 11 and Previous at 1.
		Home_Script.GetComponent<HomeScript>().PointsCounter++;
		        

		// The follow stays off until FixedUpdate finds this object within 2.5 units of the new
		// point.
		MainCamera.GetComponent<SmoothFollowMain> ().enabled = false;
	    
		MainCamera.GetComponent<SmoothFollowMain> ().target = Home_Script.GetComponent<HomeScript> ().Points [Home_Script.GetComponent<HomeScript> ().PointsCounter].transform;
		    
		move = true;
	}


	public void PreviousButton()
	{


		Home_Script.GetComponent<HomeScript>().PointsCounter--;
        
		
		MainCamera.GetComponent<SmoothFollowMain> ().enabled = false;
	    
		MainCamera.GetComponent<SmoothFollowMain> ().target = Home_Script.GetComponent<HomeScript> ().Points [Home_Script.GetComponent<HomeScript> ().PointsCounter].transform;
		    
		move = true;
		
	}



}
