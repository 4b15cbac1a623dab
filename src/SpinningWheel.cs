/*
 * Runs a timed reward wheel. SpinButton gives a WheelJoint2D motor a random speed, and Update lets
 * it spin for 3 seconds, brakes it to zero, then reads the wheel's z angle to pick one of eight
 * rewards. The flags Spin, StopSpin and GiveInAam carry each spin through these phases in that
 * order. ClaimReward adds the reward to "CASH", clears "CLICKABLE" and saves the time under
 * "HELLO", which TimeCheck reads every frame to re-enable the gift after 12 hours or show a
 * countdown.
 */
using UnityEngine;
using System;
using System.Globalization;

public class SpinningWheel : MonoBehaviour {

	public TweenAlpha SpinWheelPanel;
	public UILabel RewardLabel;
	public UILabel TimerLabel1;
	public UILabel TimerLabel2;
	public GameObject PivotPoint;
	public GameObject spinButton;
	public GameObject ClaimRewardButton;
	public GameObject Wheel;

	/// <summary>
	/// JointMotor2D is a struct, so edits to this copy reach the joint only when assigned back to
	/// its motor, as SpinButton and each braking step do.
	/// </summary>
	JointMotor2D TempMotor;

	int Reward;

	public bool Spin;
	public bool StopSpin;
	public bool GiveInAam;

	float value;
	/// <summary>
	/// Seconds of free spinning before braking; reset to 3 when it runs out so the next spin waits
	/// as long.
	/// </summary>
	float timer = 3;

	void Start () {

		Debug.Log (PlayerPrefs.GetInt ("CLICKABLE"));
		SpinWheelPanel.PlayReverse ();

		// Only while "PEHLIDAFA" is not yet 1: opens the first gift before any claim has saved a
		// time.
		if (PlayerPrefs.GetInt ("PEHLIDAFA") != 1) {
			PlayerPrefs.SetInt ("CLICKABLE", 1);
			PlayerPrefs.SetInt ("PEHLIDAFA", 1);
		}

	}
	
	void Update () {

		TimeCheck ();

		if(Spin == true)
		{
		if(timer>=0)
		{
			timer-= Time.deltaTime;
		}
		if(timer<=0)
		{
			timer = 3;
			Spin = false;
			StopSpin = true;
		}
		}

		if (StopSpin == true) 
		{
			// The joint's speed matches TempMotor here because each braking step assigns TempMotor
			// back.
			if (PivotPoint.GetComponent<WheelJoint2D>().motor.motorSpeed != 0)
			{
				// Braking takes a random 20 to 79 speed units per second off each frame, so the
				// stopping angle varies. MoveTowards lands exactly on 0, which ends this phase.
				value = Mathf.MoveTowards(TempMotor.motorSpeed,0,Time.deltaTime*UnityEngine.Random.Range(20,80));
				TempMotor.motorSpeed = value;
				PivotPoint.GetComponent<WheelJoint2D>().motor = TempMotor;
			}
			else
			{
				StopSpin = false;
				GiveInAam = true;
			}
		}

		if(GiveInAam == true)
		{
			// localEulerAngles.z lies in [0, 360), so these ranges split it into eight sectors;
			// for example 100 falls in (88, 134] and gives no reward.
			if(Wheel.transform.localEulerAngles.z>0)
			{
				if (Wheel.transform.localEulerAngles.z <=42)
				{
					Reward = 80;
					RewardLabel.text = "Earned $ " + Reward.ToString() + "";
				}
				else if (Wheel.transform.localEulerAngles.z > 42 && Wheel.transform.localEulerAngles.z <=88)
				{
					Reward = 10;
					RewardLabel.text = "Earned $ " + Reward.ToString() + "";
				}
				else if (Wheel.transform.localEulerAngles.z > 88 && Wheel.transform.localEulerAngles.z <=134)
				{
					Reward = 0;
					RewardLabel.text = "NO REWARD";
				}
				else if(Wheel.transform.localEulerAngles.z >134 && Wheel.transform.localEulerAngles.z <=179)
				{
					Reward = 100;
					RewardLabel.text = "Earned $ " + Reward.ToString() + "";
				}
				else if(Wheel.transform.localEulerAngles.z >179 && Wheel.transform.localEulerAngles.z <=222)
				{
					Reward = 150;
					RewardLabel.text = "Earned $ " + Reward.ToString() + "";
				}
				else if(Wheel.transform.localEulerAngles.z >222 && Wheel.transform.localEulerAngles.z <=270)
				{
					Reward = 20;
					RewardLabel.text = "Earned $ " + Reward.ToString() + "";
				}
				else if(Wheel.transform.localEulerAngles.z > 270 && Wheel.transform.localEulerAngles.z <= 315)
				{
					Reward = 0;
					RewardLabel.text = "NO REWARD";
				}
				else if(Wheel.transform.localEulerAngles.z >315 && Wheel.transform.localEulerAngles.z <= 360)
				{
					Reward = 40;
					RewardLabel.text = "Earned $ " + Reward.ToString() + "";
				}
			}
			ClaimRewardButton.SetActive(true);
			GiveInAam = false;
		}
	}

	public void FreeGiftButton()
	{
		// The panel opens only while "CLICKABLE" is 1.
		if (PlayerPrefs.GetInt ("CLICKABLE") == 1)
		{
		SpinWheelPanel.PlayForward();
		}
	}

	public void SpinButton()
	{
		Spin = true;
		// Integer Range excludes its upper bound, so the start speed is 300 to 499.
		TempMotor.motorSpeed = UnityEngine.Random.Range(300,500); 
		TempMotor.maxMotorTorque = 1000;
		PivotPoint.GetComponent<WheelJoint2D>().motor = TempMotor;
		spinButton.SetActive(false);
	}

	public void ClaimReward()
	{
		SpinWheelPanel.PlayReverse();
		PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH") + Reward);
		ClaimRewardButton.SetActive(false);
		PlayerPrefs.SetInt ("CLICKABLE", 0);
		DateTime Timer = DateTime.Now;
		// Saved with the invariant culture so TimeCheck parses it back in the same format on any
		// locale.
		string passtime = Convert.ToString(Timer, CultureInfo.InvariantCulture); 
		PlayerPrefs.SetString("HELLO",passtime);

	}

	public void TimeCheck()
	{
		if (PlayerPrefs.HasKey("HELLO")) {
			
			
			string SavedTime = PlayerPrefs.GetString ("HELLO");
			DateTime savetimepass = Convert.ToDateTime (SavedTime, CultureInfo.InvariantCulture);
			DateTime timepass = DateTime.Now;
			TimeSpan checktime = timepass.Subtract (savetimepass);
		
		if(checktime.TotalHours >= 12)
		{
			PlayerPrefs.SetInt("CLICKABLE", 1);
			TimerLabel1.text = "FREE GIFT";
			TimerLabel2.text = "FREE GIFT";
		}
		else
		{
				// Counts down from 12 hours: 1 h 20 min 5 s elapsed shows "10 : 39 : 54".
				TimerLabel1.text = (11 - checktime.Hours).ToString() + " : " + (59 - checktime.Minutes).ToString() + " : " + (59 - checktime.Seconds).ToString();
				TimerLabel2.text = (11 - checktime.Hours).ToString() + " : " + (59 - checktime.Minutes).ToString() + " : " + (59 - checktime.Seconds).ToString();
		}

		}

	}
}
