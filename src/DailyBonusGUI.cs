/*
 * Handles only the daily bonus. Update calls TimeCheck every frame to unlock the claim button's
 * collider or show a countdown. DailyBonusButton pays the reward, saves the claim time, increases
 * DAYNUMBER and schedules a reminder notification.
 */
using UnityEngine;
using System;
using System.Globalization;
using Assets.SimpleAndroidNotifications;

 
public class DailyBonusGUI : MonoBehaviour {

public UILabel dailyTimer;
public UILabel dailyrewardLabell;
public UILabel otherTimerLabel;
public GameObject dailyRewardButton;
public UIPanel dailybonusPanel;
public TweenScale dailybonusSprite;


    void Start () {
		
	}
	

	void Update () {
        TimeCheck();
        dailyrewardLabell.text = "$ " + (50 * PlayerPrefs.GetInt("DAYNUMBER")).ToString();
        otherTimerLabel.text = dailyTimer.text;
    }


    public void DailyBonusButton() {

        // Pays 50 times DAYNUMBER before DAYNUMBER is increased below. With DAYNUMBER 2, this
        // claim pays 100 and the next one pays 150.
        PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + ( 50 * PlayerPrefs.GetInt("DAYNUMBER") ) );
        DateTime dtThen = System.DateTime.Now;
        string time = Convert.ToString(dtThen, CultureInfo.InvariantCulture);
        // Written in the invariant culture's date format; TimeCheck parses it back the same way, so
        // a change of the device's culture does not break it.
        PlayerPrefs.SetString("DAILY", time);
        dailyRewardButton.GetComponent<BoxCollider>().enabled = false;
        PlayerPrefs.SetInt("DAYNUMBER", PlayerPrefs.GetInt("DAYNUMBER") + 1);

        // Reminder notification 24 hours ahead, the same length as the cooldown.
        NotificationManager.SendWithAppIcon(TimeSpan.FromHours(24), "Prado Multi Parking", "Daily rewards are ready", new Color(0, 0.6f, 1), NotificationIcon.Message);



    }


    private bool heyzaponce;
    public void TimeCheck() {

        //code for daily button
        if (PlayerPrefs.HasKey("DAILY")) {

            string tempTime = PlayerPrefs.GetString("DAILY");
            System.DateTime timeS = System.Convert.ToDateTime(tempTime, CultureInfo.InvariantCulture);
            System.DateTime todayChangedDate = System.DateTime.Now;
            TimeSpan interval = todayChangedDate.Subtract(timeS);

            // Days counts whole days, so the button unlocks 24 hours after the claim.
            if (interval.Days >= 1) {
                dailyRewardButton.GetComponent<BoxCollider>().enabled = true;
            }
            else {
                // Example: 5 h 30 min 20 s since the claim gives "18 : 29 : 39". The numbers are
                // not zero-padded.
                dailyTimer.text = (23 - interval.Hours).ToString() + " : "+ (59 - interval.Minutes).ToString() + " : " + (59 - interval.Seconds).ToString();
            }
               
        }

        else {
            dailyRewardButton.GetComponent<BoxCollider>().enabled = true;
            dailyTimer.text = string.Empty;
        }


    }


    public void ClosePanel() {
        dailybonusPanel.alpha = 0;
        dailybonusSprite.PlayReverse();
    }

    }
