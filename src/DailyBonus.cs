/*
 * Manages four reward cooldowns (static ad, video ad, daily bonus and battles won). Each claim is
 * stored in PlayerPrefs as an invariant-culture timestamp. TimeCheck runs every frame: it compares
 * each stamp with the current time and either re-enables that button's collider or writes a
 * countdown. The claim methods credit CASH or DIAMONDS, save the stamp and disable the collider.
 * The video reward can come from HZIncentivizedAd, an AdMob rewarded video or Unity Ads. AdMob
 * events reach onRewardedEvent through a handler added in Start and removed in OnDisable.
 */
using UnityEngine;
using System;
using System.Globalization;
using Assets.SimpleAndroidNotifications;


public class DailyBonus : MonoBehaviour {

public UILabel dailyTimer;
public UILabel battlesTimer;
public UILabel StaticTimerLabel;
public UILabel VideoTimerLabel;
public UILabel dailyrewardLabell;
public UILabel otherTimerLabel;
public GameObject videoButton;
public GameObject staticButton;
public GameObject dailyRewardButton;
public GameObject battlesButton;
public UIPanel dailybonusPanel;
public TweenScale dailybonusSprite;


    void Start () {

        // Requests one rewarded video when the object starts. OnDisable removes the handler, so a
        // disabled object gets no AdMob callbacks.
        admob.Admob.Instance().loadRewardedVideo("YOUR_ADMOB_REWARDED_VIDEO_UNIT_ID");
        admob.Admob.Instance().rewardedVideoEventHandler += onRewardedEvent;

    }

    void OnDisable () { admob.Admob.Instance().rewardedVideoEventHandler -= onRewardedEvent; }


    /// <summary>
    /// Only onRewardedVideoStarted does anything. It grants 2 DIAMONDS and starts the five-minute
    /// video cooldown as soon as the video starts, not when it finishes.
    /// </summary>
    void onRewardedEvent(string eventName, string msg)
    {
        if (eventName == admob.AdmobEvent.onRewardedVideoStarted)
        {
            PlayerPrefs.SetInt("DIAMONDS", PlayerPrefs.GetInt("DIAMONDS") + 2);
            DateTime dtThen = DateTime.Now;
            string time = Convert.ToString(dtThen, CultureInfo.InvariantCulture);
            PlayerPrefs.SetString("VIDEOTIME", time);
            videoButton.GetComponent<BoxCollider>().enabled = false;

        }

    }

	void Update () {
        TimeCheck();
        // A missing DAYNUMBER reads as 0, so the label shows "$ 0" until the first claim.
        // DAYNUMBER 3 shows "$ 150".
        dailyrewardLabell.text = "$ " + (50 * PlayerPrefs.GetInt("DAYNUMBER")).ToString();
        // Copies the daily countdown into a second label every frame.
        otherTimerLabel.text = dailyTimer.text;
    }


    public void DailyBonusButton() {

        // Pays the amount the label shows. DAYNUMBER then goes up by one below, so each claim pays
        // 50 more than the last: 0, 50, 100 when the key starts unset.
        PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + ( 50 * PlayerPrefs.GetInt("DAYNUMBER") ) );
        DateTime dtThen = System.DateTime.Now;
        string time = Convert.ToString(dtThen, CultureInfo.InvariantCulture);
        PlayerPrefs.SetString("DAILY", time);
        dailyRewardButton.GetComponent<BoxCollider>().enabled = false;
        PlayerPrefs.SetInt("DAYNUMBER", PlayerPrefs.GetInt("DAYNUMBER") + 1);

        // Schedules a local notification 24 hours ahead, which matches the one-day cooldown in
        // TimeCheck.
        NotificationManager.SendWithAppIcon(TimeSpan.FromHours(24), "Sniper Arena", "Daily rewards are ready", new Color(0, 0.6f, 1), NotificationIcon.Message);


  
    }


    public void DailyBattlesWon() {

        // Below five wins, nothing happens. At five or more, it pays 5 DIAMONDS, starts the
        // one-day cooldown and resets the win count to zero.
        if (PlayerPrefs.GetInt("BATTLESWONDAILY") >= 5)
        {
            PlayerPrefs.SetInt("DIAMONDS", PlayerPrefs.GetInt("DIAMONDS") + 5);
            DateTime dtThen = System.DateTime.Now;
            string time = Convert.ToString(dtThen, CultureInfo.InvariantCulture);
            PlayerPrefs.SetString("BATTWON", time);
            battlesButton.GetComponent<BoxCollider>().enabled = false;
            PlayerPrefs.SetInt("BATTLESWONDAILY", 0);

        }


    }

    /// <summary>
    /// Lets the HZIncentivizedAd listener show the ad only the first time it reports "available".
    /// Nothing in this class sets it back to false.
    /// </summary>
    private bool heyzaponce;
    /// <summary>
    /// For each cooldown, a missing key enables the button and clears its label. Otherwise the
    /// button's collider is enabled once the time has passed, or a countdown is written. Only the
    /// claim methods disable the colliders.
    /// </summary>
    public void TimeCheck() {

        //code for static button
        if (PlayerPrefs.HasKey("STATICTIME")) {

            // All four times are saved and parsed in the invariant culture's format, so a change of
            // the device's culture does not break them.
            string tempTime = PlayerPrefs.GetString("STATICTIME");
            System.DateTime timeS = System.Convert.ToDateTime(tempTime, CultureInfo.InvariantCulture);
            System.DateTime todayChangedDate = System.DateTime.Now;
            TimeSpan interval = todayChangedDate.Subtract(timeS);

            // Two-minute cooldown. Example: 45 s elapsed gives "00 : 1 : 14". After the time has
            // passed, the label keeps its last text.
            if (interval.TotalMinutes >= 2) {
                staticButton.GetComponent<BoxCollider>().enabled = true;
            }

            else {
                StaticTimerLabel.text = "00 : " + (1 - interval.Minutes).ToString() + " : " + (59 - interval.Seconds).ToString();
            }

        }

        else {
            staticButton.GetComponent<BoxCollider>().enabled = true;
            StaticTimerLabel.text = string.Empty;
        }

//code for video button
        if (PlayerPrefs.HasKey("VIDEOTIME")) {

            string tempTime = PlayerPrefs.GetString("VIDEOTIME");
            System.DateTime timeS = System.Convert.ToDateTime(tempTime, CultureInfo.InvariantCulture);
            System.DateTime todayChangedDate = System.DateTime.Now;
            TimeSpan interval = todayChangedDate.Subtract(timeS);

            // Five-minute cooldown. Example: 2 min 10 s elapsed gives "00 : 2 : 49". The numbers
            // are not zero-padded.
            if (interval.TotalMinutes >= 5) {
                videoButton.GetComponent<BoxCollider>().enabled = true;
            }

            else {
                VideoTimerLabel.text = "00 : " + (4 - interval.Minutes).ToString() + " : " + (59 - interval.Seconds).ToString();
            }

        }

        else {
            videoButton.GetComponent<BoxCollider>().enabled = true;
            VideoTimerLabel.text = string.Empty;
        }

        //code for daily button
        if (PlayerPrefs.HasKey("DAILY")) {

            string tempTime = PlayerPrefs.GetString("DAILY");
            System.DateTime timeS = System.Convert.ToDateTime(tempTime, CultureInfo.InvariantCulture);
            System.DateTime todayChangedDate = System.DateTime.Now;
            TimeSpan interval = todayChangedDate.Subtract(timeS);

            // Days counts whole days, so the button unlocks 24 hours after the claim. Example: 5 h
            // 30 min 20 s elapsed shows "18 : 29 : 39".
            if (interval.Days >= 1) {
                dailyRewardButton.GetComponent<BoxCollider>().enabled = true;
            }
            else {
                dailyTimer.text = (23 - interval.Hours).ToString() + " : "+ (59 - interval.Minutes).ToString() + " : " + (59 - interval.Seconds).ToString();
            }
               
        }

        else {
            dailyRewardButton.GetComponent<BoxCollider>().enabled = true;
            dailyTimer.text = string.Empty;
        }

        //code for battle button
        if (PlayerPrefs.HasKey("BATTWON")) {

            string tempTime = PlayerPrefs.GetString("BATTWON");
            System.DateTime timeS = System.Convert.ToDateTime(tempTime, CultureInfo.InvariantCulture);
            System.DateTime todayChangedDate = System.DateTime.Now;
            TimeSpan interval = todayChangedDate.Subtract(timeS);

            if (interval.Days >= 1) {
                battlesButton.GetComponent<BoxCollider>().enabled = true;
            }
            else {
                // Uses the same one-day countdown as the daily button, counted from the BATTWON
                // stamp.
                battlesTimer.text = (23 - interval.Hours).ToString() + " : " + (59 - interval.Minutes).ToString() + " : " + (59 - interval.Seconds).ToString();
            }

        }

        else {
            battlesButton.GetComponent<BoxCollider>().enabled = true;
            battlesTimer.text = string.Empty;
        }


    }

    public void ViewStaticAD() {


        // Either AdMob or StartApp shows the ad. In both branches, 50 CASH is credited and the
        // two-minute cooldown starts as soon as this runs, not after the ad closes.
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            // Preloads the next interstitial for the following call.
            admob.Admob.Instance().loadInterstitial();
            PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 50);
            DateTime dtThen = DateTime.Now;
            string time = Convert.ToString(dtThen, CultureInfo.InvariantCulture);
            PlayerPrefs.SetString("STATICTIME", time);
            staticButton.GetComponent<BoxCollider>().enabled = false;
        }
        else
        {
            StartApp.StartAppWrapper.showAd();
            StartApp.StartAppWrapper.loadAd();
            PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 50);
            DateTime dtThen = System.DateTime.Now;
            string time = Convert.ToString(dtThen, CultureInfo.InvariantCulture);
            PlayerPrefs.SetString("STATICTIME", time);
            staticButton.GetComponent<BoxCollider>().enabled = false;
        }

    }

    public void ViewVideoAd() {


        // When HZIncentivizedAd has an ad, this branch only registers a listener. The ad is shown
        // when the listener gets the "available" state and rewarded when it gets
        // "incentivized_result_complete".
        if (Heyzap.HZIncentivizedAd.isAvailable())
        {


            Heyzap.HZIncentivizedAd.AdDisplayListener listener = (state, tag) => {

                if (state.Equals("available") && heyzaponce == false)
                {
                    Heyzap.HZIncentivizedAd.show();
                    heyzaponce = true;
                }
                if (state.Equals("incentivized_result_complete"))
                {

                    PlayerPrefs.SetInt("DIAMONDS", PlayerPrefs.GetInt("DIAMONDS") + 2);
                    DateTime dtThen = System.DateTime.Now;
                    string time = Convert.ToString(dtThen, CultureInfo.InvariantCulture);
                    PlayerPrefs.SetString("VIDEOTIME", time);
                    videoButton.GetComponent<BoxCollider>().enabled = false;


                }

            };

            Heyzap.HZIncentivizedAd.setDisplayListener(listener);

        }

        else if (admob.Admob.Instance().isRewardedVideoReady())
        {
            // The reward for this path arrives later through onRewardedEvent. The next video is
            // requested right away.
            admob.Admob.Instance().showRewardedVideo();
            admob.Admob.Instance().loadRewardedVideo("YOUR_ADMOB_REWARDED_VIDEO_UNIT_ID");
        }

        else
        {
            ShowAD();
        }


        // Runs after every branch. A fetch can lead the listener registered above to receive
        // "available" and show the ad.
        Heyzap.HZIncentivizedAd.fetch();

    }




    /// <summary>
    /// Shows a Unity Ads video in the given zone, "rewardedVideoZone" by default, and passes the
    /// result to AdCallbackhanler.
    /// </summary>
    public void ShowAD(string zone = "rewardedVideoZone")
    {
        UnityEngine.Advertisements.ShowOptions options = new UnityEngine.Advertisements.ShowOptions();
        options.resultCallback = AdCallbackhanler;
        UnityEngine.Advertisements.Advertisement.Show(zone, options);

    }

    private void AdCallbackhanler(UnityEngine.Advertisements.ShowResult result)
    {
        // Only Finished pays 2 DIAMONDS and starts the video cooldown. Skipped and Failed just
        // log.
        switch (result)
        {
            case UnityEngine.Advertisements.ShowResult.Finished:
                PlayerPrefs.SetInt("DIAMONDS", PlayerPrefs.GetInt("DIAMONDS") + 2);
                DateTime dtThen = System.DateTime.Now;
                string time = Convert.ToString(dtThen, CultureInfo.InvariantCulture);
                PlayerPrefs.SetString("VIDEOTIME", time);
                videoButton.GetComponent<BoxCollider>().enabled = false;
                break;
            case UnityEngine.Advertisements.ShowResult.Skipped:
                Debug.Log("Ad Skipped");
                break;
            case UnityEngine.Advertisements.ShowResult.Failed:
                Debug.Log("Ad failed");
                break;
        }
    }

    public void ClosePanel() {
        // Hides the panel by setting its alpha to 0 and plays the scale tween backward.
        dailybonusPanel.alpha = 0;
        dailybonusSprite.PlayReverse();
    }

    }
