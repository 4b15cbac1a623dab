/*
 * Plays the warning sound when this trigger overlaps an object with any of ten tags, and pauses it
 * when such an object leaves. OnTriggerStay fires on every physics step, so the once flag limits
 * Play to a single call per entry. For example, if two tagged objects overlap and one leaves, the
 * sound pauses and the flag clears. The next stay callback from the object still inside then calls
 * Play again.
 */
using UnityEngine;

public class WarningScript : MonoBehaviour
{
	public AudioSource Warning;

	bool once;

	private void Start()
	{
	}
	
	private void Update()
	{
	}

	private void OnTriggerStay(Collider col)
	{
		if (col.tag == "VLC" && once == false)
		{
			Warning.Play();
			once = true;
		}

		if (col.tag == "RoadBlock" && once == false)
		{
			Warning.Play();
			once = true;
		}
		
		if (col.tag == "Cone" && once == false)
		{
			Warning.Play();
			once = true;
		}
		
		if (col.tag == "Small" && once == false)
		{
			Warning.Play();
			once = true;
		}
		
		if (col.tag == "Litter" && once == false)
		{
			Warning.Play();
			once = true;
		}
		
		if (col.tag == "Bin" && once == false)
		{
			Warning.Play();
			once = true;
		}
		
		if (col.tag == "Phone Booth" && once == false)
		{
			Warning.Play();
			once = true;
		}

		if (col.tag == "Post Box" && once == false)
		{
			Warning.Play();
			once = true;
		}

		if (col.tag == "Car" && once == false)
		{
			Warning.Play();
			once = true;
		}

		if (col.tag == "Box" && once == false)
		{
			Warning.Play();
			once = true;
		}
	}

	/// <summary>
	/// Any one of these tags leaving pauses the sound and re-arms the flag, even if another tagged
	/// object is still inside.
	/// </summary>
	private void OnTriggerExit(Collider col)
	{
		if (col.tag == "VLC")
		{
			Warning.Pause();
			once = false;
		}
		
		if (col.tag == "RoadBlock")
		{
			Warning.Pause();
			once = false;
		}
		
		if (col.tag == "Cone")
		{
			Warning.Pause();
			once = false;
		}
		
		if (col.tag == "Small")
		{
			Warning.Pause();
			once = false;
		}

		if (col.tag == "Litter")
		{
			Warning.Pause();
			once = false;
		}

		if (col.tag == "Bin")
		{
			Warning.Pause();
			once = false;
		}

		if (col.tag == "Phone Booth")
		{
			Warning.Pause();
			once = false;
		}

		if (col.tag == "Post Box")
		{
			Warning.Pause();
			once = false;
		}

		if (col.tag == "Car")
		{
			Warning.Pause();
			once = false;
		}

		if (col.tag == "Box")
		{
			Warning.Pause();
			once = false;
		}
	}
}
