/*
 * Tracks the player on one parking trigger whose own tag, "Col1" or "Col2", decides which flag it
 * sets. While Collider1 is set and Collider2 is not, Update waits out ParkingTimer, turns the spot
 * green, waits ParkingColliderTimer, then raises DialogTwoScript._DialogBox, swaps the pointing
 * arrows and replaces the second collider with the final one. With neither flag set the spot shows
 * red and both timers reset.
 */
using UnityEngine;
using System.Collections;

public class ThirdColliderScript : MonoBehaviour {

	[Header("Colliders")]
	public GameObject SecondCollider;
	public GameObject FinalCollider;

	[Header("Player Car")]
	public GameObject PlayerCar;

	[Header("Parking Related Things")]
	float ParkingTimer;
	float ParkingColliderTimer;
	public GameObject ParkingSprite;
	bool _Parking;

	[Header("ParkingSpot Toggle")]
	public GameObject RedRectangle;
	public GameObject GreenRectangle;
	public GameObject ParkingSpotArrow;

	bool Collider1;
	bool Collider2;

	public GameObject PointingArrow2;
	public GameObject PointingArrow3;

	void Start ()
	{
		General._GameComplete = false;

		PlayerCar = GameObject.FindGameObjectWithTag ("Player");
		PointingArrow2 = GameObject.FindGameObjectWithTag ("Second");
		PointingArrow3 = GameObject.FindGameObjectWithTag ("Arrow");

		_Parking = false;
		// The first wait is 5 seconds, but any frame with neither flag set resets it to 2.
		ParkingTimer = 5;
		ParkingColliderTimer = 2;
		Collider1 = false;
		Collider2 = false;

		ParkingSprite.SetActive (false);
		GreenRectangle.SetActive (true);
		RedRectangle.SetActive (false);
		ParkingSpotArrow.SetActive (true);
		SecondCollider.SetActive (true);
		FinalCollider.SetActive (false);

		StartCoroutine (Waiter ());
	}

	IEnumerator Waiter ()
	{
		// Hides the arrow found by tag "Arrow" one second after start.
		yield return new WaitForSeconds (1f);
		PointingArrow3.SetActive (false);
	}

	void Update ()
	{
		if(Collider1 == true && Collider2 == false)
		{
		if(ParkingTimer>0)
		{
			ParkingTimer-= Time.deltaTime;
		}

		if(ParkingTimer<=0)
		{
			GreenRectangle.SetActive(true);
			RedRectangle.SetActive(false);

			if(ParkingColliderTimer>0)
				{
			
					ParkingColliderTimer-= Time.deltaTime;
				}

			// Once reached, this block runs again every frame while the player stays.
			if(ParkingColliderTimer<=0)
				{

					DialogTwoScript._DialogBox = true;
					PointingArrow2.SetActive(false);
					PointingArrow3.SetActive(true);
					SecondCollider.SetActive(false);
					FinalCollider.SetActive(true);	
				}

		}
		}
		

		if (Collider1 == false && Collider2 == false) {
			RedRectangle.SetActive (true);
			GreenRectangle.SetActive (false);
			ParkingTimer = 2f;
			ParkingColliderTimer = 2;
		}
			
	}

	void OnTriggerStay(Collider col)
	{
		if (col.tag == "Player" && gameObject.tag == "Col1") {
			Collider1 = true;
		} 

		if (col.tag == "Player" && gameObject.tag == "Col2") {
			Collider2 = true;
		}

		// Only the player inside hides the arrows.
		if (col.tag != "Player") return;
		ParkingSpotArrow.SetActive (false);
		PointingArrow2.SetActive (false);
	}

	void OnTriggerExit(Collider col)
	{
		if(col.tag == "Player" && gameObject.tag == "Col1")
		{
			Collider1 = false;
		}
		
		if (col.tag == "Player" && gameObject.tag == "Col2") {
			Collider2 = false;
		}

			// Runs for any collider leaving, not only the player, so the arrows reappear either
			// way.
			ParkingSpotArrow.SetActive(true);
			PointingArrow2.SetActive(true);
		
	}

}
