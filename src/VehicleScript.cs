/*
 * Counts hits from objects tagged Car, VLC, Box or RoadBlock and sets General._GameOver when the
 * count reaches a limit stored under the PlayerPrefs key "Counter". The limit is 6 when "Life" is
 * 1 and 3 otherwise. That includes the case where "Life" was never saved, because GetInt then
 * returns 0.
 */
using UnityEngine;

public class VehicleScript : MonoBehaviour
{
	public static int Counter;
	public UILabel CounterLabel;
	public UILabel CounterCollisionLabel;
	
	private void Start()
	{
		if (PlayerPrefs.GetInt("Life") != 1)
		{
			PlayerPrefs.SetInt("Counter", 3);

			CounterCollisionLabel.text = "3";
		}

		else if (PlayerPrefs.GetInt("Life") == 1)
		{
			PlayerPrefs.SetInt("Counter", 6);

			CounterCollisionLabel.text = "6";
		}

		Counter = 0;
	}
	
	/// <summary>
	/// Rewrites the limit and its label every frame, so a change to "Life" takes effect during
	/// play.
	/// </summary>
	private void Update()
	{
		if (PlayerPrefs.GetInt("Life") != 1)
		{
			PlayerPrefs.SetInt("Counter", 3);
			
			CounterCollisionLabel.text = "3";
		}
		
		else if (PlayerPrefs.GetInt("Life") == 1)
		{
			PlayerPrefs.SetInt("Counter", 6);
			
			CounterCollisionLabel.text = "6";
		}

		CounterLabel.text = " " + Counter;
	}

	private void OnCollisionEnter(Collision Hit)
	{
		if (Hit.gameObject.tag == "Car")
		{
			Counter ++;
		
			// An equality check. With "Life" set to 1, only the sixth hit sets game over. If the
			// limit drops below a count already reached, later hits never match it.
			if (Counter == PlayerPrefs.GetInt("Counter"))
			{
				General._GameOver = true;
			}
		}

		if (Hit.gameObject.tag == "VLC")
		{
			Counter ++;
			
			if (Counter == PlayerPrefs.GetInt("Counter"))
			{
				General._GameOver = true;
			}
		}

		if (Hit.gameObject.tag == "Box")
		{
			Counter ++;
			
			if (Counter == PlayerPrefs.GetInt("Counter"))
			{
				General._GameOver = true;
			}
		}

		if (Hit.gameObject.tag == "RoadBlock")
		{
			Counter ++;
			
			if (Counter == PlayerPrefs.GetInt("Counter"))
			{
				General._GameOver = true;
			}
		}
	}
}
