/*
 * Runs the main menu of a car game: Start hides every panel, restores saved settings and sets up
 * several ad SDKs, and the public methods are button handlers that swap panels. A handler shows a
 * panel by playing its tween forward and hides it by playing it in reverse. Update runs each
 * frame. It turns on the native-ad objects that match whichever panel is fully visible, counts
 * down the rewarded-ad cooldowns, rebuilds the garage side panel for the static Carcounter, and
 * copies volume, cash and gold into the UI. Progress is kept only in PlayerPrefs keys: CASH, GOLD,
 * CARn, COLORn, CARnPAINT, LASTSELECTEDCAR, FIRSTTIME, ADSUNLOCK and VOLUME. Because of this, a
 * value a handler writes shows up in the labels on the next frame.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Advertisements;
using System;

/// <summary>
/// Start calls methods on nearly every Inspector field without null checks, so one unassigned
/// reference throws a NullReferenceException, and the rest of Start, including ad setup and the
/// volume restore, never runs.
/// </summary>
public class HomeScript : MonoBehaviour {
	
	public static bool Color=true;
	
	/// <summary>
	/// Start hides each Native/Web pair, and Update then switches them. Update sets either exactly
	/// one of the six Native objects (and one of the six Web objects) active, or none of them, so
	/// this class leaves at most one of each group on at a time.
	/// </summary>
	public GameObject NativeMain;
	public GameObject WebMain;
	
	public GameObject NativeMission;
	public GameObject WebMission;
	
	public GameObject NativeStarter;
	public GameObject WebStarter;
	
	public GameObject NativeTime;
	public GameObject WebTime;
	
	public GameObject NativeHard;
	public GameObject WebHard;
	
	public GameObject NativeHardCore;
	public GameObject WebHardCore;
	
	/// <summary>
	/// Handlers that open an overlay (quit, settings, shop, free cash) turn off the BoxColliders on
	/// these three buttons, so nothing under the overlay can be tapped. The matching close handlers
	/// turn them back on.
	/// </summary>
	public GameObject Play;
	public GameObject LeaderBoard;
	public GameObject AutoGarage;
	
	
	[Header("Camera Transition Points")]
	public GameObject[] Points;
	/// <summary>
	/// Start and Garage both set this to 1; nothing in this class reads it.
	/// </summary>
	public int PointsCounter;
	public GameObject mainCamera;
	/// <summary>
	/// Car index shown in the garage, kept between 1 and 11 by NextCarButton and PreviousCarButton.
	/// It picks the Update switch case and the CARn key, and it indexes Cars, so Cars needs at
	/// least 12 elements. Being static, its value outlives this component.
	/// </summary>
	public static int Carcounter = 1;
	
	
	[Header("Touch Controls")]
	public GameObject TouchManager;
	
	[Header("Sound + Slider")]
	public UISlider SoundSlider;
	/// <summary>
	/// Set each frame from the slider and then copied into AudioListener.volume and the VOLUME key.
	/// </summary>
	private float Volume;
	
	[Header("Cash In Pocket")]
	public UILabel CashLabel;
	
	[Header("Gold In Wallet")]
	public UILabel GoldLabel;
	
	[Header("Paint Job")]
	private int ColorNO;
	public GameObject BuyColorButton;
	public UISprite Colors;
	
	[Header("Car Selection")]
	public GameObject[] Cars;
	/// <summary>
	/// Loaded from LASTSELECTEDCAR in Start. It is 0 until a car has been picked at least once,
	/// because GetInt returns 0 for a missing key. SelectCarButton updates it and saves it.
	/// </summary>
	public static int SelectedCar;
	public UISprite SpeedBar;
	/// <summary>
	/// Divisor for the stat bars, so a car's stat reads as a fraction of 100. For example, a speed
	/// of 40 gives fillAmount 40/100 = 0.4. The other two divisors work the same way.
	/// </summary>
	private float SpeedFillAmound= 100f;
	public UISprite AccelerationBar;
	private float AccelerationFillAmound= 100f;
	public UISprite BrakeBar;
	private float BrakeFillAmount= 100f;
	
	public UILabel CarName;
	public UISprite CarPriceSprite;
	public UILabel CarPrice;
	public GameObject UnlockButton;
	public GameObject SelectButton;

	/// <summary>
	/// Update plays these bars forward when the current car is owned and the colour palette is
	/// closed, and in reverse when the car is locked or the palette is open.
	/// </summary>
	public TweenPosition LeftBarPaintWidget;
	public TweenPosition CenterBarPaintWidget;
	public TweenPosition RightBarPaintWidget;
	public GameObject ColorPalletPaintWidget;
	
	public UISprite CarLock;
	
	public UILabel GaragePanelCashLabel;
	/// <summary>
	/// Prompt shown when a car unlock or colour purchase fails for lack of cash or gold. It is
	/// closed by ClosePurchaseCashGarage.
	/// </summary>
	public TweenPosition PurchaseCash;
	public GameObject ConfettiParticles;
	
	[Header("Error Message")]
	public UILabel Error;
	/// <summary>
	/// Seconds the Error label stays visible after SelectCarButton turns it on. Update counts it
	/// down and puts it back to 2.
	/// </summary>
	private float ErrorTimer= 2;
	
	[Header("Main Menu + Daily Bonus + First Time Cash + Free Cash + InApp")]
	public TweenAlpha MainPanel;
	public TweenPosition FreeCashPanel;
	public TweenPosition FirstTimeCash;
	public UIPanel DailyBonusPanel;
	public TweenScale DailyBonusSprite;

	public TweenPosition ShopPanel;
	public TweenPosition GoldPackPanel;
	public TweenPosition CashPackPanel;
	public TweenPosition ItemPacksPanel;
	public TweenPosition BundlesPanel;
	public TweenPosition LevelsPanel;
	
	[Header("Garage")]
	public TweenAlpha GaragePanel;
	public TweenPosition FreeCashGarage;
	public GameObject GarageModel;
	
	[Header("Mission Mode")]
	public TweenAlpha MissionsModePanel;
	public TweenPosition MissionsModeTopBar;
	public TweenPosition MissionsModeStarter;
	public TweenPosition MissionsModeTime;
	public TweenPosition MissionsModeHard;
	public TweenPosition MissionsModeHardCore;
	
	[Header("Starter Mode Levels")]
	public TweenAlpha StarterModePanelOne;
	public TweenPosition StarterModeTopBarOne;
	public TweenPosition StarterModeOne;
	public TweenPosition StarterModeTwo;
	public TweenPosition StarterModeThree;
	public TweenPosition StarterModeFour;
	public TweenPosition StarterModeFive;
	public TweenPosition StarterModeSix;
	public TweenPosition StarterModeSeven;
	public TweenPosition StarterModeEight;
	public TweenPosition StarterModeNine;
	public TweenPosition StarterModeTen;
	public TweenPosition StarterModeNextOne;
	public TweenPosition StarterModeLockOne;
	public TweenAlpha StarterModePanelTwo;
	public TweenPosition StarterModeTopBarTwo;
	public TweenPosition StarterModeEleven;
	public TweenPosition StarterModeTwelve;
	public TweenPosition StarterModeThirteen;
	public TweenPosition StarterModeFourteen;
	public TweenPosition StarterModeFifteen;
	public TweenPosition StarterModeSixteen;
	public TweenPosition StarterModeSeventeen;
	public TweenPosition StarterModeEighteen;
	public TweenPosition StarterModeNineteen;
	public TweenPosition StarterModeTwenty;
	public TweenPosition StarterModeNextTwo;
	public TweenPosition StarterModeLockTwo;
	
	[Header("Time Mode Levels")]
	public TweenAlpha TimeModePanelOne;
	public TweenPosition TimeModeTopBarOne;
	public TweenPosition TimeModeOne;
	public TweenPosition TimeModeTwo;
	public TweenPosition TimeModeThree;
	public TweenPosition TimeModeFour;
	public TweenPosition TimeModeFive;
	public TweenPosition TimeModeSix;
	public TweenPosition TimeModeSeven;
	public TweenPosition TimeModeEight;
	public TweenPosition TimeModeNine;
	public TweenPosition TimeModeTen;
	public TweenPosition TimeModeNextOne;
	public TweenPosition TimeModeLockOne;
	public TweenAlpha TimeModePanelTwo;
	public TweenPosition TimeModeTopBarTwo;
	public TweenPosition TimeModeEleven;
	public TweenPosition TimeModeTwelve;
	public TweenPosition TimeModeThirteen;
	public TweenPosition TimeModeFourteen;
	public TweenPosition TimeModeFifteen;
	public TweenPosition TimeModeNextTwo;
	public TweenPosition TimeModeLockTwo;
	
	[Header("Hard Mode Levels")]
	public TweenAlpha HardModePanelOne;
	public TweenPosition HardModeTopBarOne;
	public TweenPosition HardModeOne;
	public TweenPosition HardModeTwo;
	public TweenPosition HardModeThree;
	public TweenPosition HardModeFour;
	public TweenPosition HardModeFive;
	public TweenPosition HardModeSix;
	public TweenPosition HardModeSeven;
	public TweenPosition HardModeEight;
	public TweenPosition HardModeNine;
	public TweenPosition HardModeTen;
	public TweenPosition HardModeNextOne;
	public TweenPosition HardModeLockOne;
	public TweenAlpha HardModePanelTwo;
	public TweenPosition HardModeTopBarTwo;
	public TweenPosition HardModeEleven;
	public TweenPosition HardModeTwelve;
	public TweenPosition HardModeThirteen;
	public TweenPosition HardModeFourteen;
	public TweenPosition HardModeFifteen;
	public TweenPosition HardModeNextTwo;
	public TweenPosition HardModeLockTwo;
	
	[Header("Hard Core Mode Levels")]
	public TweenAlpha HardCoreModePanelOne;
	public TweenPosition HardCoreModeTopBarOne;
	public TweenPosition HardCoreModeOne;
	public TweenPosition HardCoreModeTwo;
	public TweenPosition HardCoreModeThree;
	public TweenPosition HardCoreModeFour;
	public TweenPosition HardCoreModeFive;
	public TweenPosition HardCoreModeSix;
	public TweenPosition HardCoreModeSeven;
	public TweenPosition HardCoreModeEight;
	public TweenPosition HardCoreModeNine;
	public TweenPosition HardCoreModeTen;
	public TweenPosition HardCoreModeNextOne;
	public TweenPosition HardCoreModeLockOne;
	public TweenAlpha HardCoreModePanelTwo;
	public TweenPosition HardCoreModeTopBarTwo;
	public TweenPosition HardCoreModeEleven;
	public TweenPosition HardCoreModeTwelve;
	public TweenPosition HardCoreModeThirteen;
	public TweenPosition HardCoreModeFourteen;
	public TweenPosition HardCoreModeFifteen;
	public TweenPosition HardCoreModeSixteen;
	public TweenPosition HardCoreModeSeventeen;
	public TweenPosition HardCoreModeEighteen;
	public TweenPosition HardCoreModeNineteen;
	public TweenPosition HardCoreModeTwenty;
	public TweenPosition HardCoreModePreviousTwo;
	public TweenPosition HardCoreModeLockTwo;
	
	[Header("Quit Panel")]
	public TweenAlpha QuitPanel;
	public TweenPosition QuitPanelWidget;
	
	[Header("Settings Panel")]
	public TweenAlpha SettingsPanel;
	public TweenPosition Top;
	public TweenPosition Left;
	public TweenPosition Right;

  	/* Boolean Sets */
  	bool heyzaponce = false;

	[Header("Rewarded Ads")]
	public UISprite StaticAd1;
	public UISprite StaticAd2;
	public UISprite VideoAd1;
	public UISprite VideoAd2;
	
	public UILabel staticadLabel1;
	public UILabel staticadLabel2;
	public UILabel videoAdLabel1;
	public UILabel videoAdLabel2;
	
	/// <summary>
	/// Cooldown lengths in seconds for the static ad reward (120) and the video ad reward (500).
	/// Every handler that grants a reward writes the same value back.
	/// </summary>
	private float staticTimer= 120;
	private float videoTimer= 500;
	
	
	// Use this for initialization
	void Start () {
		
		// Time.timeScale is global and survives scene loads, so it is reset here. Otherwise a
		// value of 0 left by another scene would freeze every Time.deltaTime countdown in Update.
		Time.timeScale = 1;
		// GetInt returns 0 when the key has never been written.
		SelectedCar = PlayerPrefs.GetInt("LASTSELECTEDCAR");
		// All native-ad containers start hidden. Update turns them on only after its readiness
		// flags are true.
		NativeMain.SetActive(false);
		WebMain.SetActive(false);
		
		NativeMission.SetActive(false);
		WebMission.SetActive(false);
		
		NativeStarter.SetActive(false);
		WebStarter.SetActive(false);
		
		NativeTime.SetActive(false);
		WebTime.SetActive(false);
		
		NativeHard.SetActive(false);
		WebHard.SetActive(false);
		
		NativeHardCore.SetActive(false);
		WebHardCore.SetActive(false);
		
		// Car 1 is always owned. Writing the flag on every launch makes SelectCarButton's CAR1
		// check pass even on a fresh install.
		PlayerPrefs.SetInt("CAR1",1);
		
		GarageModel.SetActive(false);
		// The garage model and the first car stay hidden until Garage activates them.
		Cars[1].SetActive(false);
		
		// The main panel is the only one played forward. Every other tween plays in reverse, so
		// the menu opens with everything else hidden. Each handler below follows the same rule:
		// forward shows, reverse hides.
		MainPanel.PlayForward();
		FreeCashPanel.PlayReverse();
		ShopPanel.PlayReverse();
		GoldPackPanel.PlayReverse();
		CashPackPanel.PlayReverse();
		ItemPacksPanel.PlayReverse();
		BundlesPanel.PlayReverse();
		LevelsPanel.PlayReverse();
		GaragePanel.PlayReverse();
		PurchaseCash.PlayReverse();
		FreeCashGarage.PlayReverse();
		
		MissionsModePanel.PlayReverse();
		MissionsModeTopBar.PlayReverse();
		MissionsModeStarter.PlayReverse();
		MissionsModeTime.PlayReverse();
		MissionsModeHard.PlayReverse();
		MissionsModeHardCore.PlayReverse();
		
		StarterModePanelOne.PlayReverse();
		StarterModeTopBarOne.PlayReverse();
		StarterModeOne.PlayReverse();
		StarterModeTwo.PlayReverse();
		StarterModeThree.PlayReverse();
		StarterModeFour.PlayReverse();
		StarterModeFive.PlayReverse();
		StarterModeSix.PlayReverse();
		StarterModeSeven.PlayReverse();
		StarterModeEight.PlayReverse();
		StarterModeNine.PlayReverse();
		StarterModeTen.PlayReverse();
		StarterModeNextOne.PlayReverse();
		StarterModeLockOne.PlayReverse();
		StarterModePanelTwo.PlayReverse();
		StarterModeTopBarTwo.PlayReverse();
		StarterModeEleven.PlayReverse();
		StarterModeTwelve.PlayReverse();
		StarterModeThirteen.PlayReverse();
		StarterModeFourteen.PlayReverse();
		StarterModeFifteen.PlayReverse();
		StarterModeSixteen.PlayReverse();
		StarterModeSeventeen.PlayReverse();
		StarterModeEighteen.PlayReverse();
		StarterModeNineteen.PlayReverse();
		StarterModeTwenty.PlayReverse();
		StarterModeNextTwo.PlayReverse();
		StarterModeLockTwo.PlayReverse();
		
		TimeModePanelOne.PlayReverse();
		TimeModeTopBarOne.PlayReverse();
		TimeModeOne.PlayReverse();
		TimeModeTwo.PlayReverse();
		TimeModeThree.PlayReverse();
		TimeModeFour.PlayReverse();
		TimeModeFive.PlayReverse();
		TimeModeSix.PlayReverse();
		TimeModeSeven.PlayReverse();
		TimeModeEight.PlayReverse();
		TimeModeNine.PlayReverse();
		TimeModeTen.PlayReverse();
		TimeModeNextOne.PlayReverse();
		TimeModeLockOne.PlayReverse();
		TimeModePanelTwo.PlayReverse();
		TimeModeTopBarTwo.PlayReverse();
		TimeModeEleven.PlayReverse();
		TimeModeTwelve.PlayReverse();
		TimeModeThirteen.PlayReverse();
		TimeModeFourteen.PlayReverse();
		TimeModeFifteen.PlayReverse();
		TimeModeNextTwo.PlayReverse();
		TimeModeLockTwo.PlayReverse();
		
		HardModePanelOne.PlayReverse();
		HardModeTopBarOne.PlayReverse();
		HardModeOne.PlayReverse();
		HardModeTwo.PlayReverse();
		HardModeThree.PlayReverse();
		HardModeFour.PlayReverse();
		HardModeFive.PlayReverse();
		HardModeSix.PlayReverse();
		HardModeSeven.PlayReverse();
		HardModeEight.PlayReverse();
		HardModeNine.PlayReverse();
		HardModeTen.PlayReverse();
		HardModeNextOne.PlayReverse();
		HardModeLockOne.PlayReverse();
		HardModePanelTwo.PlayReverse();
		HardModeTopBarTwo.PlayReverse();
		HardModeEleven.PlayReverse();
		HardModeTwelve.PlayReverse();
		HardModeThirteen.PlayReverse();
		HardModeFourteen.PlayReverse();
		HardModeFifteen.PlayReverse();
		HardModeNextTwo.PlayReverse();
		HardModeLockTwo.PlayReverse();
		
		HardCoreModePanelOne.PlayReverse();
		HardCoreModeTopBarOne.PlayReverse();
		HardCoreModeOne.PlayReverse();
		HardCoreModeTwo.PlayReverse();
		HardCoreModeThree.PlayReverse();
		HardCoreModeFour.PlayReverse();
		HardCoreModeFive.PlayReverse();
		HardCoreModeSix.PlayReverse();
		HardCoreModeSeven.PlayReverse();
		HardCoreModeEight.PlayReverse();
		HardCoreModeNine.PlayReverse();
		HardCoreModeTen.PlayReverse();
		HardCoreModeNextOne.PlayReverse();
		HardCoreModeLockOne.PlayReverse();
		HardCoreModePanelTwo.PlayReverse();
		HardCoreModeTopBarTwo.PlayReverse();
		HardCoreModeEleven.PlayReverse();
		HardCoreModeTwelve.PlayReverse();
		HardCoreModeThirteen.PlayReverse();
		HardCoreModeFourteen.PlayReverse();
		HardCoreModeFifteen.PlayReverse();
		HardCoreModeSixteen.PlayReverse();
		HardCoreModeSeventeen.PlayReverse();
		HardCoreModeEighteen.PlayReverse();
		HardCoreModeNineteen.PlayReverse();
		HardCoreModeTwenty.PlayReverse();
		HardCoreModePreviousTwo.PlayReverse();
		HardCoreModeLockTwo.PlayReverse();
		
		// The daily bonus panel is hidden through its alpha instead of a tween. DailyBonusButton
		// sets it back to 1.
		DailyBonusPanel.alpha= 0f;
		DailyBonusSprite.PlayReverse();
		
		QuitPanel.PlayReverse();
		QuitPanelWidget.PlayReverse();
		
		SettingsPanel.PlayReverse();
		Top.PlayReverse();
		Left.PlayReverse();
		Right.PlayReverse();
		
		LeftBarPaintWidget.PlayReverse();
		CenterBarPaintWidget.PlayReverse();
		RightBarPaintWidget.PlayReverse();
		// The palette starts inactive. Update checks activeInHierarchy on it every frame to decide
		// whether the paint bars show.
		ColorPalletPaintWidget.SetActive(false);
		
		BuyColorButton.SetActive(false);
		// Touch input for the garage is enabled only between Garage and leaving the garage.
		TouchManager.SetActive(false);
		
		ConfettiParticles.SetActive(false);
		
		// The first-time cash offer shows until FirstTimeCashButton stores FIRSTTIME = 1. A
		// missing key reads as 0, so a fresh install sees the offer.
		if(PlayerPrefs.GetInt("FIRSTTIME")!=1)
		{
			FirstTimeCash.PlayForward();
		}
		else{
			FirstTimeCash.PlayReverse();
		}
		
	
		// HasKey tells "never saved" apart from a saved volume of 0. Only the first case falls
		// back to 0.5. After the first Update the key always exists, because Update writes it
		// every frame.
		if (PlayerPrefs.HasKey("VOLUME"))
	    {
	        SoundSlider.value = PlayerPrefs.GetFloat("VOLUME");
	    }
	    else
	    {
	        SoundSlider.value = 0.5f;
	    }
		
		
		PointsCounter=1;
		// The garage camera stays off until Garage turns it on and points it at Points[1].
		mainCamera.SetActive(false);
		
		/* Initialize AdMob with the AdMob Id */
		admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		
		/* Load an Interstitial Add in Advanced. This a full screen Add that 
		 * appear in your app in an appropriate time. e.g. before your app closing or starting 
		 */ 
		admob.Admob.Instance().loadInterstitial();
		
		//Unity Ads Initialization
		Advertisement.Initialize ("YOUR_UNITY_GAME_ID");
		
		//Heyzap Ads Initialization
		Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
        // Preloads a Heyzap interstitial right after the SDK starts, so one is ready when it is
        // needed.
        Heyzap.HZInterstitialAd.Fetch();
		
		//StartApp Ads Initialization
        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();

        /* Display start up splash ad */
		if(PlayerPrefs.GetInt("ADSUNLOCK")!=1)
		{
			// The splash ad runs only while ADSUNLOCK is not 1. The same flag gates the StartApp
			// ad in CloseMissionModeButton and the Vungle ad in QuitButton.
			StartApp.StartAppWrapper.showSplash();
		}
		
		//Vungle Ads Initialization
		Dictionary<string, bool> placements = new Dictionary<string, bool>();
		// The placement IDs are gathered as dictionary keys and copied into a string array sized
		// to the key count (one here), because that array is what Vungle.init takes.
		placements.Add ("YOUR_VUNGLE_PLACEMENT_ID", false);
		string[] placementsKeys = new string[placements.Keys.Count];
		placements.Keys.CopyTo (placementsKeys, 0);
		Vungle.init ("YOUR_VUNGLE_APP_ID", placementsKeys);
		// Loads the placement right away so that QuitButton's playAd has an ad ready.
		Vungle.loadAd("YOUR_VUNGLE_PLACEMENT_ID");
		
		/* Initialize Admob Rewarded Video */
		admob.Admob.Instance().loadRewardedVideo("YOUR_ADMOB_REWARDED_VIDEO_ID");
		
			/* Added the Admob reward Event */
		admob.Admob.Instance().rewardedVideoEventHandler += onRewardedEvent;
	}
	
	/// <summary>
	/// Removes the handler that Start added to the AdMob singleton's rewarded-video event. After
	/// this the singleton no longer calls into this component once it is disabled or destroyed.
	/// </summary>
	void OnDisable () { admob.Admob.Instance().rewardedVideoEventHandler -= onRewardedEvent; }
	
	
	/// <summary>
	/// Called by AdMob for every rewarded-video event. Only onRewardedVideoStarted does anything:
	/// it adds 250 cash, restarts the 500-second cooldown and disables both video buttons, which
	/// starts the countdown in Update.
	/// </summary>
	private void onRewardedEvent(string eventName, string msg){
		
		if (eventName == admob.AdmobEvent.onRewardedVideoStarted) {
			PlayerPrefs.SetInt("CASH",(PlayerPrefs.GetInt("CASH")+250));
			videoTimer=500;
			VideoAd1.GetComponent<BoxCollider> ().enabled = false;
			VideoAd2.GetComponent<BoxCollider> ().enabled = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		//Native Ads Updated
		if (AppInstallAD.adLoaded) {
			
			// When the main panel is fully faded out, the first panel found at alpha exactly 1
			// picks the Native object to show. The order checked is missions, then page one of
			// starter, time, hard and hard core, then the garage. During a fade, or while a
			// page-two panel is showing, no branch matches, and the objects keep their previous
			// state.
			if(MainPanel.GetComponent<UIPanel>().alpha==0){
				
				if(MissionsModePanel.GetComponent<UIPanel>().alpha==1)
				{
					NativeMain.SetActive(false);
					NativeMission.SetActive(true);
					NativeStarter.SetActive(false);
					NativeTime.SetActive(false);
					NativeHard.SetActive(false);
					NativeHardCore.SetActive(false);
				}
				else if(StarterModePanelOne.GetComponent<UIPanel>().alpha==1)
				{
					NativeMain.SetActive(false);
					NativeMission.SetActive(false);
					NativeStarter.SetActive(true);
					NativeTime.SetActive(false);
					NativeHard.SetActive(false);
					NativeHardCore.SetActive(false);
				}
				else if(TimeModePanelOne.GetComponent<UIPanel>().alpha==1)
				{
					NativeMain.SetActive(false);
					NativeMission.SetActive(false);
					NativeStarter.SetActive(false);
					NativeTime.SetActive(true);
					NativeHard.SetActive(false);
					NativeHardCore.SetActive(false);
				}
				else if(HardModePanelOne.GetComponent<UIPanel>().alpha==1)
				{
					NativeMain.SetActive(false);
					NativeMission.SetActive(false);
					NativeStarter.SetActive(false);
					NativeTime.SetActive(false);
					NativeHard.SetActive(true);
					NativeHardCore.SetActive(false);
				}
				else if(HardCoreModePanelOne.GetComponent<UIPanel>().alpha==1)
				{
					NativeMain.SetActive(false);
					NativeMission.SetActive(false);
					NativeStarter.SetActive(false);
					NativeTime.SetActive(false);
					NativeHard.SetActive(false);
					NativeHardCore.SetActive(true);
				}
				else if(GaragePanel.GetComponent<UIPanel>().alpha==1)
				{
					NativeMain.SetActive(false);
					NativeMission.SetActive(false);
					NativeStarter.SetActive(false);
					NativeTime.SetActive(false);
					NativeHard.SetActive(false);
					NativeHardCore.SetActive(false);
				}
			}
			else
			{
				// Any main-panel alpha other than exactly 0, including the middle of a fade,
				// counts as the main menu being visible.
				NativeMain.SetActive(true);
				NativeMission.SetActive(false);
				NativeStarter.SetActive(false);
				NativeTime.SetActive(false);
				NativeHard.SetActive(false);
				NativeHardCore.SetActive(false);
			}
		}
		
		//WebView Native Ads Updated
		if (LanteVexADS.adsAreReady) {
			
			// Same panel selection as the block above, applied to the Web objects and gated on
			// their own readiness flag. The two ad families can be visible at the same time.
			if(MainPanel.GetComponent<UIPanel>().alpha==0){
				
				if(MissionsModePanel.GetComponent<UIPanel>().alpha==1)
				{
					WebMain.SetActive(false);
					WebMission.SetActive(true);
					WebStarter.SetActive(false);
					WebTime.SetActive(false);
					WebHard.SetActive(false);
					WebHardCore.SetActive(false);
				}
				else if(StarterModePanelOne.GetComponent<UIPanel>().alpha==1)
				{
					WebMain.SetActive(false);
					WebMission.SetActive(false);
					WebStarter.SetActive(true);
					WebTime.SetActive(false);
					WebHard.SetActive(false);
					WebHardCore.SetActive(false);
				}
				else if(TimeModePanelOne.GetComponent<UIPanel>().alpha==1)
				{
					WebMain.SetActive(false);
					WebMission.SetActive(false);
					WebStarter.SetActive(false);
					WebTime.SetActive(true);
					WebHard.SetActive(false);
					WebHardCore.SetActive(false);
				}
				else if(HardModePanelOne.GetComponent<UIPanel>().alpha==1)
				{
					WebMain.SetActive(false);
					WebMission.SetActive(false);
					WebStarter.SetActive(false);
					WebTime.SetActive(false);
					WebHard.SetActive(true);
					WebHardCore.SetActive(false);
				}
				else if(HardCoreModePanelOne.GetComponent<UIPanel>().alpha==1)
				{
					WebMain.SetActive(false);
					WebMission.SetActive(false);
					WebStarter.SetActive(false);
					WebTime.SetActive(false);
					WebHard.SetActive(false);
					WebHardCore.SetActive(true);
				}
				else if(GaragePanel.GetComponent<UIPanel>().alpha==1)
				{
					WebMain.SetActive(false);
					WebMission.SetActive(false);
					WebStarter.SetActive(false);
					WebTime.SetActive(false);
					WebHard.SetActive(false);
					WebHardCore.SetActive(false);
				}
			}
			else
			{
				WebMain.SetActive(true);
				WebMission.SetActive(false);
				WebStarter.SetActive(false);
				WebTime.SetActive(false);
				WebHard.SetActive(false);
				WebHardCore.SetActive(false);
			}
		}
		
		//Rewared Ads 1 Static
		// Both static buttons share staticTimer (and both video buttons videoTimer): it counts
		// down here only, and its end re-enables both.
		if(StaticAd1.GetComponent<BoxCollider>().enabled==false)
		{
			if (staticTimer >= 0){
				staticTimer -= Time.deltaTime ;
				// F0 rounds to whole seconds, so a timer at 119.6 shows as "120".
				staticadLabel1.text= staticTimer.ToString("F0");
			}
			
			// Once the shared timer reaches zero it resets to 120 and both static buttons become
			// active again, with their reward labels restored.
			if(staticTimer<=0)
			{
				staticTimer=120;
				StaticAd1.GetComponent<BoxCollider>().enabled= true;
				staticadLabel1.text= "50 $";
				StaticAd2.GetComponent<BoxCollider>().enabled= true;
				staticadLabel2.text= "$ 50";
			}
		}
		
		//Rewared Ads 2 Static
		if(StaticAd2.GetComponent<BoxCollider>().enabled==false)
		{
			// Only shows the shared timer; the countdown itself happens in the block above.
			if (staticTimer >= 0){
				staticadLabel2.text= staticTimer.ToString("F0");
			}
			
			if(staticTimer<=0)
			{
				staticTimer=120;
				StaticAd2.GetComponent<BoxCollider>().enabled= true;
				staticadLabel2.text= "$ 50";
			}
		}
		
		//Rewared Ads 1 Rewarded Video
		if(VideoAd1.GetComponent<BoxCollider>().enabled==false)
		{
			// Same countdown as the static one, over 500 seconds, for the pair of video-ad
			// buttons.
			if (videoTimer >= 0){
				videoTimer -= Time.deltaTime ;
				videoAdLabel1.text= videoTimer.ToString("F0");
			}
			
			if(videoTimer<=0)
			{
				// Both video buttons come back together, since a single reward disabled both of
				// them.
				videoTimer=500;
				VideoAd1.GetComponent<BoxCollider>().enabled= true;
				videoAdLabel1.text= "250 $";
				VideoAd2.GetComponent<BoxCollider>().enabled= true;
				videoAdLabel2.text= "250 $";
			}
		}
		
		//Rewared Ads 2 Video
		if(VideoAd2.GetComponent<BoxCollider>().enabled==false)
		{
			if (videoTimer >= 0){
				videoAdLabel2.text= videoTimer.ToString("F0");
			}
			
			if(videoTimer<=0)
			{
				videoTimer=500;
				VideoAd2.GetComponent<BoxCollider>().enabled= true;
				videoAdLabel2.text= "250 $";
			}
		}
		
		
		//Error Timer
		if(Error.enabled)
		{
			// ErrorTimer only moves while the label is enabled. When it crosses zero it hides the
			// label and is put back to 2, ready for the next error.
			if (ErrorTimer >= 0){
				ErrorTimer -= Time.deltaTime ;
			}
			if(ErrorTimer<=0)
			{
				ErrorTimer=2;
				Error.enabled=false;
			}
		}
		
		//Side Panel Change
		switch(Carcounter)
		{
		// Each frame the side panel is rebuilt from Carcounter: name, three stat bars, price, lock
		// icon, and which of Unlock or Select is showing. A value outside 1 to 11 matches no case
		// and leaves last frame's panel in place. Car 1 has no price and is always selectable; its
		// paint bars follow only whether the palette is open.
		case 1:CarName.text= "Mini Hatch";
			CarPriceSprite.enabled=false;
			CarPrice.text= string.Empty;
			if(ColorPalletPaintWidget.activeInHierarchy==true)
			{
				LeftBarPaintWidget.PlayReverse();
				CenterBarPaintWidget.PlayReverse();
				RightBarPaintWidget.PlayReverse();
			}
			else{
				LeftBarPaintWidget.PlayForward();
				CenterBarPaintWidget.PlayForward();
				RightBarPaintWidget.PlayForward();
			}
			
			UnlockButton.SetActive(false);
			SelectButton.SetActive(true);
			CarLock.enabled= false;
			
			// Fractions of the 100 divisors: 20, 30 and 40 give bars filled to 0.2, 0.3 and 0.4.
			SpeedBar.fillAmount= (20f / SpeedFillAmound);
			AccelerationBar.fillAmount= (30f / AccelerationFillAmound);
			BrakeBar.fillAmount= (40f / BrakeFillAmount);
			break;
			
			//Chevrolet Camaro
		case 2:CarName.text= "Chevrolet Camaro";
			SpeedBar.fillAmount= (30f / SpeedFillAmound);
			AccelerationBar.fillAmount= (35f / AccelerationFillAmound);
			BrakeBar.fillAmount= (25f / BrakeFillAmount);
			
			// A missing key reads as 0, so a car never bought shows as locked. Once
			// UnlockCarButton stores 1, the next frame switches the panel to Select. For example,
			// car 2 shows "$ 8,000" until CAR2 is 1.
			if(PlayerPrefs.GetInt("CAR2")!=1){
				CarPriceSprite.enabled=true;
				// Each displayed price has to match the amount UnlockCarButton checks and deducts
				// for the same case, here 8000 cash.
				CarPrice.text= "$ 8,000";
				LeftBarPaintWidget.PlayReverse();
				CenterBarPaintWidget.PlayReverse();
				RightBarPaintWidget.PlayReverse();
				UnlockButton.SetActive(true);
				SelectButton.SetActive(false);
				CarLock.enabled= true;
			}
			else{
				UnlockButton.SetActive(false);
				SelectButton.SetActive(true);
				CarPriceSprite.enabled=false;
				CarPrice.text= string.Empty;
				// For an owned car, an open palette keeps the paint bars hidden and a closed one
				// shows them. PaintButton and ColorBuyButton drive this by opening and closing the
				// palette.
				if(ColorPalletPaintWidget.activeInHierarchy==true)
				{
					LeftBarPaintWidget.PlayReverse();
					CenterBarPaintWidget.PlayReverse();
					RightBarPaintWidget.PlayReverse();
				}
				else{
					LeftBarPaintWidget.PlayForward();
					CenterBarPaintWidget.PlayForward();
					RightBarPaintWidget.PlayForward();
				}
				CarLock.enabled= false;
			}
			break;
			
			//Lamborghini Aventador
		case 3:CarName.text= "Lamborghini Aventador";
			SpeedBar.fillAmount= (40f / SpeedFillAmound);
			AccelerationBar.fillAmount= (35f / AccelerationFillAmound);
			BrakeBar.fillAmount= (45f / BrakeFillAmount);
			
			if(PlayerPrefs.GetInt("CAR3")!=1){
				CarPriceSprite.enabled=true;
				CarPrice.text= "$ 10,000";
				LeftBarPaintWidget.PlayReverse();
				CenterBarPaintWidget.PlayReverse();
				RightBarPaintWidget.PlayReverse();
				UnlockButton.SetActive(true);
				SelectButton.SetActive(false);
				CarLock.enabled= true;
			}
			else{
				UnlockButton.SetActive(false);
				SelectButton.SetActive(true);
				CarLock.enabled= false;
				CarPriceSprite.enabled=false;
				if(ColorPalletPaintWidget.activeInHierarchy==true)
				{
					LeftBarPaintWidget.PlayReverse();
					CenterBarPaintWidget.PlayReverse();
					RightBarPaintWidget.PlayReverse();
				}
				else{
					LeftBarPaintWidget.PlayForward();
					CenterBarPaintWidget.PlayForward();
					RightBarPaintWidget.PlayForward();
				}
				CarPrice.text= string.Empty;
			}
			break;
			
			//Lotus Elise
		case 4:CarName.text= "Lotus Elise";
			SpeedBar.fillAmount= (45f / SpeedFillAmound);
			AccelerationBar.fillAmount= (40f / AccelerationFillAmound);
			BrakeBar.fillAmount= (55f / BrakeFillAmount);
			
			if(PlayerPrefs.GetInt("CAR4")!=1){
				CarPriceSprite.enabled=true;
				CarPrice.text= "$ 18,000";
				LeftBarPaintWidget.PlayReverse();
				CenterBarPaintWidget.PlayReverse();
				RightBarPaintWidget.PlayReverse();
				UnlockButton.SetActive(true);
				SelectButton.SetActive(false);
				CarLock.enabled= true;
			}
			else{
				UnlockButton.SetActive(false);
				SelectButton.SetActive(true);
				CarLock.enabled= false;
				CarPriceSprite.enabled=false;
				if(ColorPalletPaintWidget.activeInHierarchy==true)
				{
					LeftBarPaintWidget.PlayReverse();
					CenterBarPaintWidget.PlayReverse();
					RightBarPaintWidget.PlayReverse();
				}
				else{
					LeftBarPaintWidget.PlayForward();
					CenterBarPaintWidget.PlayForward();
					RightBarPaintWidget.PlayForward();
				}
				CarPrice.text= string.Empty;
			}
			break;
			
			//Ford Mustang
		case 5:CarName.text= "Ford Mustang";
			SpeedBar.fillAmount= (50f / SpeedFillAmound);
			AccelerationBar.fillAmount= (40f / AccelerationFillAmound);
			BrakeBar.fillAmount= (45f / BrakeFillAmount);
			
			if(PlayerPrefs.GetInt("CAR5")!=1){
				CarPriceSprite.enabled=true;
				CarPrice.text= "$ 25,000";
				LeftBarPaintWidget.PlayReverse();
				CenterBarPaintWidget.PlayReverse();
				RightBarPaintWidget.PlayReverse();
				UnlockButton.SetActive(true);
				SelectButton.SetActive(false);
				CarLock.enabled= true;
			}
			else{
				UnlockButton.SetActive(false);
				SelectButton.SetActive(true);
				CarLock.enabled= false;
				CarPriceSprite.enabled=false;
				if(ColorPalletPaintWidget.activeInHierarchy==true)
				{
					LeftBarPaintWidget.PlayReverse();
					CenterBarPaintWidget.PlayReverse();
					RightBarPaintWidget.PlayReverse();
				}
				else{
					LeftBarPaintWidget.PlayForward();
					CenterBarPaintWidget.PlayForward();
					RightBarPaintWidget.PlayForward();
				}
				CarPrice.text= string.Empty;
			}
			break;
			
			//Mercedes-AMG SLS
		case 6:CarName.text= "Mercedes-AMG SLS";
			SpeedBar.fillAmount= (60f / SpeedFillAmound);
			AccelerationBar.fillAmount= (60f / AccelerationFillAmound);
			BrakeBar.fillAmount= (65f / BrakeFillAmount);
			
			if(PlayerPrefs.GetInt("CAR6")!=1){
				CarPriceSprite.enabled=true;
				// Cars 6, 10 and 11 are priced in GOLD, and UnlockCarButton deducts gold for
				// exactly these three cases instead of cash.
				CarPrice.text= "30 GOLD";
				LeftBarPaintWidget.PlayReverse();
				CenterBarPaintWidget.PlayReverse();
				RightBarPaintWidget.PlayReverse();
				UnlockButton.SetActive(true);
				SelectButton.SetActive(false);
				CarLock.enabled= true;
			}
			else{
				UnlockButton.SetActive(false);
				SelectButton.SetActive(true);
				CarLock.enabled= false;
				CarPriceSprite.enabled=false;
				if(ColorPalletPaintWidget.activeInHierarchy==true)
				{
					LeftBarPaintWidget.PlayReverse();
					CenterBarPaintWidget.PlayReverse();
					RightBarPaintWidget.PlayReverse();
				}
				else{
					LeftBarPaintWidget.PlayForward();
					CenterBarPaintWidget.PlayForward();
					RightBarPaintWidget.PlayForward();
				}
				CarPrice.text= string.Empty;
			}
			break;
			
			//Lamborghini Murcielago
		case 7:CarName.text= "Lamborghini Murciélago";
			SpeedBar.fillAmount= (75f / SpeedFillAmound);
			AccelerationBar.fillAmount= (60f / AccelerationFillAmound);
			BrakeBar.fillAmount= (75f / BrakeFillAmount);
			
			if(PlayerPrefs.GetInt("CAR7")!=1){
				CarPriceSprite.enabled=true;
				CarPrice.text= "$ 35,000";
				LeftBarPaintWidget.PlayReverse();
				CenterBarPaintWidget.PlayReverse();
				RightBarPaintWidget.PlayReverse();
				UnlockButton.SetActive(true);
				SelectButton.SetActive(false);
				CarLock.enabled= true;
			}
			else{
				UnlockButton.SetActive(false);
				SelectButton.SetActive(true);
				CarLock.enabled= false;
				CarPriceSprite.enabled=false;
				if(ColorPalletPaintWidget.activeInHierarchy==true)
				{
					LeftBarPaintWidget.PlayReverse();
					CenterBarPaintWidget.PlayReverse();
					RightBarPaintWidget.PlayReverse();
				}
				else{
					LeftBarPaintWidget.PlayForward();
					CenterBarPaintWidget.PlayForward();
					RightBarPaintWidget.PlayForward();
				}
				CarPrice.text= string.Empty;
			}
			break;
			
			//Lamborghini Huracan
		case 8:CarName.text= "Lamborghini Huracan";
			SpeedBar.fillAmount= (75f / SpeedFillAmound);
			AccelerationBar.fillAmount= (80f / AccelerationFillAmound);
			BrakeBar.fillAmount= (70f / BrakeFillAmount);
			
			if(PlayerPrefs.GetInt("CAR8")!=1){
				CarPriceSprite.enabled=true;
				CarPrice.text= "$ 45,000";
				LeftBarPaintWidget.PlayReverse();
				CenterBarPaintWidget.PlayReverse();
				RightBarPaintWidget.PlayReverse();
					UnlockButton.SetActive(true);
				SelectButton.SetActive(false);
				CarLock.enabled= true;
			}
			else{
				UnlockButton.SetActive(false);
				SelectButton.SetActive(true);
				CarLock.enabled= false;
				CarPriceSprite.enabled=false;
				if(ColorPalletPaintWidget.activeInHierarchy==true)
				{
					LeftBarPaintWidget.PlayReverse();
					CenterBarPaintWidget.PlayReverse();
					RightBarPaintWidget.PlayReverse();
				}
				else{
					LeftBarPaintWidget.PlayForward();
					CenterBarPaintWidget.PlayForward();
					RightBarPaintWidget.PlayForward();
				}
				CarPrice.text= string.Empty;
			}
			break;
			
			//Chevrolet Corvette
		case 9:CarName.text= "Chevrolet Corvette";
			SpeedBar.fillAmount= (80f / SpeedFillAmound);
			AccelerationBar.fillAmount= (75f / AccelerationFillAmound);
			BrakeBar.fillAmount= (90f / BrakeFillAmount);
			
			if(PlayerPrefs.GetInt("CAR9")!=1){
				CarPriceSprite.enabled=true;
				CarPrice.text= "$ 60,000";
				LeftBarPaintWidget.PlayReverse();
				CenterBarPaintWidget.PlayReverse();
				RightBarPaintWidget.PlayReverse();
				UnlockButton.SetActive(true);
				SelectButton.SetActive(false);
				CarLock.enabled= true;
			}
			else{
				UnlockButton.SetActive(false);
				SelectButton.SetActive(true);
				CarLock.enabled= false;
				CarPriceSprite.enabled=false;
				if(ColorPalletPaintWidget.activeInHierarchy==true)
				{
					LeftBarPaintWidget.PlayReverse();
					CenterBarPaintWidget.PlayReverse();
					RightBarPaintWidget.PlayReverse();
				}
				else{
					LeftBarPaintWidget.PlayForward();
					CenterBarPaintWidget.PlayForward();
					RightBarPaintWidget.PlayForward();
				}
				CarPrice.text= string.Empty;
			}
			break;
			
			//Bugatti Veyron
		case 10:CarName.text= "Bugatti Veyron";
			SpeedBar.fillAmount= (80f / SpeedFillAmound);
			AccelerationBar.fillAmount= (80f / AccelerationFillAmound);
			BrakeBar.fillAmount= (85f / BrakeFillAmount);
			
			if(PlayerPrefs.GetInt("CAR10")!=1){
				CarPriceSprite.enabled=true;
				CarPrice.text= "80 GOLD";
				LeftBarPaintWidget.PlayReverse();
				CenterBarPaintWidget.PlayReverse();
				RightBarPaintWidget.PlayReverse();
				UnlockButton.SetActive(true);
				SelectButton.SetActive(false);
				CarLock.enabled= true;
			}
			else{
				UnlockButton.SetActive(false);
				SelectButton.SetActive(true);
				CarLock.enabled= false;
				CarPriceSprite.enabled=false;
				if(ColorPalletPaintWidget.activeInHierarchy==true)
				{
					LeftBarPaintWidget.PlayReverse();
					CenterBarPaintWidget.PlayReverse();
					RightBarPaintWidget.PlayReverse();
				}
				else{
					LeftBarPaintWidget.PlayForward();
					CenterBarPaintWidget.PlayForward();
					RightBarPaintWidget.PlayForward();
				}
				CarPrice.text= string.Empty;
			}
			break;
			
			//Lamborghini Aventador
		case 11:CarName.text= "Lamborghini Aventador";
			SpeedBar.fillAmount= (95f / SpeedFillAmound);
			AccelerationBar.fillAmount= (90f / AccelerationFillAmound);
			BrakeBar.fillAmount= (95f / BrakeFillAmount);
			
			if(PlayerPrefs.GetInt("CAR11")!=1){
				CarPriceSprite.enabled=true;
				CarPrice.text= "120 GOLD";
				LeftBarPaintWidget.PlayReverse();
				CenterBarPaintWidget.PlayReverse();
				RightBarPaintWidget.PlayReverse();
				UnlockButton.SetActive(true);
				SelectButton.SetActive(false);
				CarLock.enabled= true;
			}
			else{
				UnlockButton.SetActive(false);
				SelectButton.SetActive(true);
				CarLock.enabled= false;
				CarPriceSprite.enabled=false;
				if(ColorPalletPaintWidget.activeInHierarchy==true)
				{
					LeftBarPaintWidget.PlayReverse();
					CenterBarPaintWidget.PlayReverse();
					RightBarPaintWidget.PlayReverse();
				}
				else{
					LeftBarPaintWidget.PlayForward();
					CenterBarPaintWidget.PlayForward();
					RightBarPaintWidget.PlayForward();
				}
				CarPrice.text= string.Empty;
			}
			break;
		}
		
		//Sound Slider
		Volume=SoundSlider.value;
		AudioListener.volume=Volume;
		PlayerPrefs.SetFloat("VOLUME", Volume);
		
		//Cash & Gold Updated
		CashLabel.text= "$ "+ PlayerPrefs.GetInt("CASH").ToString();
		GaragePanelCashLabel.text= "$ "+ PlayerPrefs.GetInt("CASH").ToString();
		GoldLabel.text= "  "+PlayerPrefs.GetInt("GOLD").ToString();
	}
	
	//Daily Bonus Button
	public void DailyBonusButton(){
		// Undoes the alpha of 0 that Start set, then plays the sprite's scale tween in.
		DailyBonusPanel.alpha= 1f;
		DailyBonusSprite.PlayForward();
	}
	
	
	//Play Button
	public void PlayButton()
	{
		// Fading out the main panel and fading in the missions panel also changes which native-ad
		// object Update picks.
		MainPanel.PlayReverse();
		MissionsModePanel.PlayForward();
		MissionsModeTopBar.PlayForward();
		MissionsModeStarter.PlayForward();
		MissionsModeTime.PlayForward();
		MissionsModeHard.PlayForward();
		MissionsModeHardCore.PlayForward();
	}
	
	//Close Mission Mode Button
	public void CloseMissionModeButton()
	{
		// Returns from the mission chooser to the main menu by reversing the tweens that
		// PlayButton played forward.
		MainPanel.PlayForward();
		MissionsModePanel.PlayReverse();
		MissionsModeTopBar.PlayReverse();
		MissionsModeStarter.PlayReverse();
		MissionsModeTime.PlayReverse();
		MissionsModeHard.PlayReverse();
		MissionsModeHardCore.PlayReverse();
		
		//StartApp Ads
		if(PlayerPrefs.GetInt("ADSUNLOCK")!=1)
		{
			// Shows a StartApp interstitial, then loads the next one straight away so it is ready
			// for the following close.
			StartApp.StartAppWrapper.showAd();
        	StartApp.StartAppWrapper.loadAd();
		}
		
	}
	
	//Starter Mode
	//Mission Mode Starter Opener
	public void StarterModeButton()
	{
		// Each mode opener swaps the mission chooser for page one of that mode's levels, with the
		// same six chooser tweens reversed in every case.
		MissionsModePanel.PlayReverse();
		MissionsModeTopBar.PlayReverse();
		MissionsModeStarter.PlayReverse();
		MissionsModeTime.PlayReverse();
		MissionsModeHard.PlayReverse();
		MissionsModeHardCore.PlayReverse();
		
		StarterModePanelOne.PlayForward();
		StarterModeTopBarOne.PlayForward();
		StarterModeOne.PlayForward();
		StarterModeTwo.PlayForward();
		StarterModeThree.PlayForward();
		StarterModeFour.PlayForward();
		StarterModeFive.PlayForward();
		StarterModeSix.PlayForward();
		StarterModeSeven.PlayForward();
		StarterModeEight.PlayForward();
		StarterModeNine.PlayForward();
		StarterModeTen.PlayForward();
		StarterModeNextOne.PlayForward();
		StarterModeLockOne.PlayForward();
	}
	
	//Mission Mode Starter Next Level
	public void NextStarterModeLevelButton()
	{
		// Page one (levels 1 to 10) is hidden and page two (levels 11 to 20) shown.
		// PreviousStarterModeLevelButton does the exact reverse.
		StarterModePanelOne.PlayReverse();
		StarterModeTopBarOne.PlayReverse();
		StarterModeOne.PlayReverse();
		StarterModeTwo.PlayReverse();
		StarterModeThree.PlayReverse();
		StarterModeFour.PlayReverse();
		StarterModeFive.PlayReverse();
		StarterModeSix.PlayReverse();
		StarterModeSeven.PlayReverse();
		StarterModeEight.PlayReverse();
		StarterModeNine.PlayReverse();
		StarterModeTen.PlayReverse();
		StarterModeNextOne.PlayReverse();
		StarterModeLockOne.PlayReverse();
		StarterModePanelTwo.PlayForward();
		StarterModeTopBarTwo.PlayForward();
		StarterModeEleven.PlayForward();
		StarterModeTwelve.PlayForward();
		StarterModeThirteen.PlayForward();
		StarterModeFourteen.PlayForward();
		StarterModeFifteen.PlayForward();
		StarterModeSixteen.PlayForward();
		StarterModeSeventeen.PlayForward();
		StarterModeEighteen.PlayForward();
		StarterModeNineteen.PlayForward();
		StarterModeTwenty.PlayForward();
		StarterModeNextTwo.PlayForward();
		StarterModeLockTwo.PlayForward();
	}
	
	//Starter Level 1 Close Button
	public void CloseStarterModeOneButton()
	{
		// Returns to the mission chooser from page one. Page two uses CloseStarterModeTwoButton,
		// which hides that page's own tweens instead.
		MissionsModePanel.PlayForward();
		MissionsModeTopBar.PlayForward();
		MissionsModeStarter.PlayForward();
		MissionsModeTime.PlayForward();
		MissionsModeHard.PlayForward();
		MissionsModeHardCore.PlayForward();
		
		StarterModePanelOne.PlayReverse();
		StarterModeTopBarOne.PlayReverse();
		StarterModeOne.PlayReverse();
		StarterModeTwo.PlayReverse();
		StarterModeThree.PlayReverse();
		StarterModeFour.PlayReverse();
		StarterModeFive.PlayReverse();
		StarterModeSix.PlayReverse();
		StarterModeSeven.PlayReverse();
		StarterModeEight.PlayReverse();
		StarterModeNine.PlayReverse();
		StarterModeTen.PlayReverse();
		StarterModeNextOne.PlayReverse();
		StarterModeLockOne.PlayReverse();
	}
	
	//Starter Level 1 Previous Button
	public void PreviousStarterModeLevelButton()
	{
		StarterModePanelOne.PlayForward();
		StarterModeTopBarOne.PlayForward();
		StarterModeOne.PlayForward();
		StarterModeTwo.PlayForward();
		StarterModeThree.PlayForward();
		StarterModeFour.PlayForward();
		StarterModeFive.PlayForward();
		StarterModeSix.PlayForward();
		StarterModeSeven.PlayForward();
		StarterModeEight.PlayForward();
		StarterModeNine.PlayForward();
		StarterModeTen.PlayForward();
		StarterModeNextOne.PlayForward();
		StarterModeLockOne.PlayForward();
		StarterModePanelTwo.PlayReverse();
		StarterModeTopBarTwo.PlayReverse();
		StarterModeEleven.PlayReverse();
		StarterModeTwelve.PlayReverse();
		StarterModeThirteen.PlayReverse();
		StarterModeFourteen.PlayReverse();
		StarterModeFifteen.PlayReverse();
		StarterModeSixteen.PlayReverse();
		StarterModeSeventeen.PlayReverse();
		StarterModeEighteen.PlayReverse();
		StarterModeNineteen.PlayReverse();
		StarterModeTwenty.PlayReverse();
		StarterModeNextTwo.PlayReverse();
		StarterModeLockTwo.PlayReverse();
	}
	
	
	//Starter Level 2 Close Button
	public void CloseStarterModeTwoButton()
	{
		MissionsModePanel.PlayForward();
		MissionsModeTopBar.PlayForward();
		MissionsModeStarter.PlayForward();
		MissionsModeTime.PlayForward();
		MissionsModeHard.PlayForward();
		MissionsModeHardCore.PlayForward();
		
		StarterModePanelTwo.PlayReverse();
		StarterModeTopBarTwo.PlayReverse();
		StarterModeEleven.PlayReverse();
		StarterModeTwelve.PlayReverse();
		StarterModeThirteen.PlayReverse();
		StarterModeFourteen.PlayReverse();
		StarterModeFifteen.PlayReverse();
		StarterModeSixteen.PlayReverse();
		StarterModeSeventeen.PlayReverse();
		StarterModeEighteen.PlayReverse();
		StarterModeNineteen.PlayReverse();
		StarterModeTwenty.PlayReverse();
		StarterModeNextTwo.PlayReverse();
		StarterModeLockTwo.PlayReverse();
	}
	
	//Mission Mode Time Opener
	public void TimeModeButton()
	{
		// Same chooser-to-page-one swap as starter mode. Time mode's second page has only five
		// levels, 11 to 15.
		MissionsModePanel.PlayReverse();
		MissionsModeTopBar.PlayReverse();
		MissionsModeStarter.PlayReverse();
		MissionsModeTime.PlayReverse();
		MissionsModeHard.PlayReverse();
		MissionsModeHardCore.PlayReverse();
		
		TimeModePanelOne.PlayForward();
		TimeModeTopBarOne.PlayForward();
		TimeModeOne.PlayForward();
		TimeModeTwo.PlayForward();
		TimeModeThree.PlayForward();
		TimeModeFour.PlayForward();
		TimeModeFive.PlayForward();
		TimeModeSix.PlayForward();
		TimeModeSeven.PlayForward();
		TimeModeEight.PlayForward();
		TimeModeNine.PlayForward();
		TimeModeTen.PlayForward();
		TimeModeNextOne.PlayForward();
		TimeModeLockOne.PlayForward();
	}
	
	//Mission Mode Time Next Level
	public void NextTimeModeLevelButton()
	{
		// Page two is played forward before page one is reversed. Both run in the same frame, so
		// the two panels animate together.
		TimeModePanelTwo.PlayForward();
		TimeModeTopBarTwo.PlayForward();
		TimeModeEleven.PlayForward();
		TimeModeTwelve.PlayForward();
		TimeModeThirteen.PlayForward();
		TimeModeFourteen.PlayForward();
		TimeModeFifteen.PlayForward();
		TimeModeNextTwo.PlayForward();
		TimeModeLockTwo.PlayForward();
		
		TimeModePanelOne.PlayReverse();
		TimeModeTopBarOne.PlayReverse();
		TimeModeOne.PlayReverse();
		TimeModeTwo.PlayReverse();
		TimeModeThree.PlayReverse();
		TimeModeFour.PlayReverse();
		TimeModeFive.PlayReverse();
		TimeModeSix.PlayReverse();
		TimeModeSeven.PlayReverse();
		TimeModeEight.PlayReverse();
		TimeModeNine.PlayReverse();
		TimeModeTen.PlayReverse();
		TimeModeNextOne.PlayReverse();
		TimeModeLockOne.PlayReverse();
	}
	
	//Time Mode Level 1 Close Button
	public void CloseTimeModeLevelOneButton()
	{
		// Goes back to the chooser from time page one.
		MissionsModePanel.PlayForward();
		MissionsModeTopBar.PlayForward();
		MissionsModeStarter.PlayForward();
		MissionsModeTime.PlayForward();
		MissionsModeHard.PlayForward();
		MissionsModeHardCore.PlayForward();
		
		TimeModePanelOne.PlayReverse();
		TimeModeTopBarOne.PlayReverse();
		TimeModeOne.PlayReverse();
		TimeModeTwo.PlayReverse();
		TimeModeThree.PlayReverse();
		TimeModeFour.PlayReverse();
		TimeModeFive.PlayReverse();
		TimeModeSix.PlayReverse();
		TimeModeSeven.PlayReverse();
		TimeModeEight.PlayReverse();
		TimeModeNine.PlayReverse();
		TimeModeTen.PlayReverse();
		TimeModeNextOne.PlayReverse();
		TimeModeLockOne.PlayReverse();
	}
	
	//Time Mode Level 1 Previous Button
	public void PreviousTimeModeLevelButton()
	{
		// Swaps time page two back to page one, undoing NextTimeModeLevelButton tween for tween.
		TimeModePanelTwo.PlayReverse();
		TimeModeTopBarTwo.PlayReverse();
		TimeModeEleven.PlayReverse();
		TimeModeTwelve.PlayReverse();
		TimeModeThirteen.PlayReverse();
		TimeModeFourteen.PlayReverse();
		TimeModeFifteen.PlayReverse();
		TimeModeNextTwo.PlayReverse();
		TimeModeLockTwo.PlayReverse();
		
		TimeModePanelOne.PlayForward();
		TimeModeTopBarOne.PlayForward();
		TimeModeOne.PlayForward();
		TimeModeTwo.PlayForward();
		TimeModeThree.PlayForward();
		TimeModeFour.PlayForward();
		TimeModeFive.PlayForward();
		TimeModeSix.PlayForward();
		TimeModeSeven.PlayForward();
		TimeModeEight.PlayForward();
		TimeModeNine.PlayForward();
		TimeModeTen.PlayForward();
		TimeModeNextOne.PlayForward();
		TimeModeLockOne.PlayForward();
	}

	//Time Mode Level 2 Close Button
	public void CloseTimeModeLevelTwoButton()
	{
		// Goes back to the chooser from time page two.
		MissionsModePanel.PlayForward();
		MissionsModeTopBar.PlayForward();
		MissionsModeStarter.PlayForward();
		MissionsModeTime.PlayForward();
		MissionsModeHard.PlayForward();
		MissionsModeHardCore.PlayForward();
		
		TimeModePanelTwo.PlayReverse();
		TimeModeTopBarTwo.PlayReverse();
		TimeModeEleven.PlayReverse();
		TimeModeTwelve.PlayReverse();
		TimeModeThirteen.PlayReverse();
		TimeModeFourteen.PlayReverse();
		TimeModeFifteen.PlayReverse();
		TimeModeNextTwo.PlayReverse();
		TimeModeLockTwo.PlayReverse();
	}
	
	//Mission Mode Hard Opener
	public void HardModeButton()
	{
		// Hard mode follows the time-mode layout: ten levels on page one, five on page two.
		MissionsModePanel.PlayReverse();
		MissionsModeTopBar.PlayReverse();
		MissionsModeStarter.PlayReverse();
		MissionsModeTime.PlayReverse();
		MissionsModeHard.PlayReverse();
		MissionsModeHardCore.PlayReverse();
		
		HardModePanelOne.PlayForward();
		HardModeTopBarOne.PlayForward();
		HardModeOne.PlayForward();
		HardModeTwo.PlayForward();
		HardModeThree.PlayForward();
		HardModeFour.PlayForward();
		HardModeFive.PlayForward();
		HardModeSix.PlayForward();
		HardModeSeven.PlayForward();
		HardModeEight.PlayForward();
		HardModeNine.PlayForward();
		HardModeTen.PlayForward();
		HardModeNextOne.PlayForward();
		HardModeLockOne.PlayForward();
	}
	
	//Mission Mode Hard Next Level
	public void NextHardModeLevelButton()
	{
		// Shows hard page two and hides page one.
		HardModePanelTwo.PlayForward();
		HardModeTopBarTwo.PlayForward();
		HardModeEleven.PlayForward();
		HardModeTwelve.PlayForward();
		HardModeThirteen.PlayForward();
		HardModeFourteen.PlayForward();
		HardModeFifteen.PlayForward();
		HardModeNextTwo.PlayForward();
		HardModeLockTwo.PlayForward();
		
		HardModePanelOne.PlayReverse();
		HardModeTopBarOne.PlayReverse();
		HardModeOne.PlayReverse();
		HardModeTwo.PlayReverse();
		HardModeThree.PlayReverse();
		HardModeFour.PlayReverse();
		HardModeFive.PlayReverse();
		HardModeSix.PlayReverse();
		HardModeSeven.PlayReverse();
		HardModeEight.PlayReverse();
		HardModeNine.PlayReverse();
		HardModeTen.PlayReverse();
		HardModeNextOne.PlayReverse();
		HardModeLockOne.PlayReverse();
	}
	
	//Hard Mode Level 1 Close Button
	public void CloseHardModeLevelOneButton()
	{
		// Goes back to the chooser from hard page one.
		MissionsModePanel.PlayForward();
		MissionsModeTopBar.PlayForward();
		MissionsModeStarter.PlayForward();
		MissionsModeTime.PlayForward();
		MissionsModeHard.PlayForward();
		MissionsModeHardCore.PlayForward();
		
		HardModePanelOne.PlayReverse();
		HardModeTopBarOne.PlayReverse();
		HardModeOne.PlayReverse();
		HardModeTwo.PlayReverse();
		HardModeThree.PlayReverse();
		HardModeFour.PlayReverse();
		HardModeFive.PlayReverse();
		HardModeSix.PlayReverse();
		HardModeSeven.PlayReverse();
		HardModeEight.PlayReverse();
		HardModeNine.PlayReverse();
		HardModeTen.PlayReverse();
		HardModeNextOne.PlayReverse();
		HardModeLockOne.PlayReverse();
	}
	
	//Hard Mode Level 1 Previous Button
	public void PreviousHardModeLevelButton()
	{
		// Undoes NextHardModeLevelButton.
		HardModePanelTwo.PlayReverse();
		HardModeTopBarTwo.PlayReverse();
		HardModeEleven.PlayReverse();
		HardModeTwelve.PlayReverse();
		HardModeThirteen.PlayReverse();
		HardModeFourteen.PlayReverse();
		HardModeFifteen.PlayReverse();
		HardModeNextTwo.PlayReverse();
		HardModeLockTwo.PlayReverse();
		
		HardModePanelOne.PlayForward();
		HardModeTopBarOne.PlayForward();
		HardModeOne.PlayForward();
		HardModeTwo.PlayForward();
		HardModeThree.PlayForward();
		HardModeFour.PlayForward();
		HardModeFive.PlayForward();
		HardModeSix.PlayForward();
		HardModeSeven.PlayForward();
		HardModeEight.PlayForward();
		HardModeNine.PlayForward();
		HardModeTen.PlayForward();
		HardModeNextOne.PlayForward();
		HardModeLockOne.PlayForward();
	}

	//Hard Mode Level 2 Close Button
	public void CloseHardModeLevelTwoButton()
	{
		// Goes back to the chooser from hard page two.
		MissionsModePanel.PlayForward();
		MissionsModeTopBar.PlayForward();
		MissionsModeStarter.PlayForward();
		MissionsModeTime.PlayForward();
		MissionsModeHard.PlayForward();
		MissionsModeHardCore.PlayForward();
		
		HardModePanelTwo.PlayReverse();
		HardModeTopBarTwo.PlayReverse();
		HardModeEleven.PlayReverse();
		HardModeTwelve.PlayReverse();
		HardModeThirteen.PlayReverse();
		HardModeFourteen.PlayReverse();
		HardModeFifteen.PlayReverse();
		HardModeNextTwo.PlayReverse();
		HardModeLockTwo.PlayReverse();
	}
	
	//Mission Mode Hard Core Opener
	public void HardCoreModeButton()
	{
		// Hard core mode has ten levels on each page, and its page two ends with a Previous
		// control instead of a Next one.
		MissionsModePanel.PlayReverse();
		MissionsModeTopBar.PlayReverse();
		MissionsModeStarter.PlayReverse();
		MissionsModeTime.PlayReverse();
		MissionsModeHard.PlayReverse();
		MissionsModeHardCore.PlayReverse();
		
		HardCoreModePanelOne.PlayForward();
		HardCoreModeTopBarOne.PlayForward();
		HardCoreModeOne.PlayForward();
		HardCoreModeTwo.PlayForward();
		HardCoreModeThree.PlayForward();
		HardCoreModeFour.PlayForward();
		HardCoreModeFive.PlayForward();
		HardCoreModeSix.PlayForward();
		HardCoreModeSeven.PlayForward();
		HardCoreModeEight.PlayForward();
		HardCoreModeNine.PlayForward();
		HardCoreModeTen.PlayForward();
		HardCoreModeNextOne.PlayForward();
		HardCoreModeLockOne.PlayForward();
	}
	
	//Mission Mode Hard Core Next Level
	public void NextHardCoreModeLevelButton()
	{
		// Hides hard core page one and shows page two, levels 11 to 20.
		HardCoreModePanelOne.PlayReverse();
		HardCoreModeTopBarOne.PlayReverse();
		HardCoreModeOne.PlayReverse();
		HardCoreModeTwo.PlayReverse();
		HardCoreModeThree.PlayReverse();
		HardCoreModeFour.PlayReverse();
		HardCoreModeFive.PlayReverse();
		HardCoreModeSix.PlayReverse();
		HardCoreModeSeven.PlayReverse();
		HardCoreModeEight.PlayReverse();
		HardCoreModeNine.PlayReverse();
		HardCoreModeTen.PlayReverse();
		HardCoreModeNextOne.PlayReverse();
		HardCoreModeLockOne.PlayReverse();
		
		HardCoreModePanelTwo.PlayForward();
		HardCoreModeTopBarTwo.PlayForward();
		HardCoreModeEleven.PlayForward();
		HardCoreModeTwelve.PlayForward();
		HardCoreModeThirteen.PlayForward();
		HardCoreModeFourteen.PlayForward();
		HardCoreModeFifteen.PlayForward();
		HardCoreModeSixteen.PlayForward();
		HardCoreModeSeventeen.PlayForward();
		HardCoreModeEighteen.PlayForward();
		HardCoreModeNineteen.PlayForward();
		HardCoreModeTwenty.PlayForward();
		HardCoreModePreviousTwo.PlayForward();
		HardCoreModeLockTwo.PlayForward();
	}
	
	
	//Hard Core Mode Level 1 Close Button
	public void CloseHardCoreModeOneButton()
	{
		// Goes back to the chooser from hard core page one.
		MissionsModePanel.PlayForward();
		MissionsModeTopBar.PlayForward();
		MissionsModeStarter.PlayForward();
		MissionsModeTime.PlayForward();
		MissionsModeHard.PlayForward();
		MissionsModeHardCore.PlayForward();
		
		HardCoreModePanelOne.PlayReverse();
		HardCoreModeTopBarOne.PlayReverse();
		HardCoreModeOne.PlayReverse();
		HardCoreModeTwo.PlayReverse();
		HardCoreModeThree.PlayReverse();
		HardCoreModeFour.PlayReverse();
		HardCoreModeFive.PlayReverse();
		HardCoreModeSix.PlayReverse();
		HardCoreModeSeven.PlayReverse();
		HardCoreModeEight.PlayReverse();
		HardCoreModeNine.PlayReverse();
		HardCoreModeTen.PlayReverse();
		HardCoreModeNextOne.PlayReverse();
		HardCoreModeLockOne.PlayReverse();
	}
	
	//Hard Core Mode Level 1 Previous Button
	public void PreviousHardCoreModeLevelButton()
	{
		// Undoes NextHardCoreModeLevelButton.
		HardCoreModePanelOne.PlayForward();
		HardCoreModeTopBarOne.PlayForward();
		HardCoreModeOne.PlayForward();
		HardCoreModeTwo.PlayForward();
		HardCoreModeThree.PlayForward();
		HardCoreModeFour.PlayForward();
		HardCoreModeFive.PlayForward();
		HardCoreModeSix.PlayForward();
		HardCoreModeSeven.PlayForward();
		HardCoreModeEight.PlayForward();
		HardCoreModeNine.PlayForward();
		HardCoreModeTen.PlayForward();
		HardCoreModeNextOne.PlayForward();
		HardCoreModeLockOne.PlayForward();
		
		HardCoreModePanelTwo.PlayReverse();
		HardCoreModeTopBarTwo.PlayReverse();
		HardCoreModeEleven.PlayReverse();
		HardCoreModeTwelve.PlayReverse();
		HardCoreModeThirteen.PlayReverse();
		HardCoreModeFourteen.PlayReverse();
		HardCoreModeFifteen.PlayReverse();
		HardCoreModeSixteen.PlayReverse();
		HardCoreModeSeventeen.PlayReverse();
		HardCoreModeEighteen.PlayReverse();
		HardCoreModeNineteen.PlayReverse();
		HardCoreModeTwenty.PlayReverse();
		HardCoreModePreviousTwo.PlayReverse();
		HardCoreModeLockTwo.PlayReverse();
	}

	//Hard Core Mode Level 2 Close Button
	public void CloseHardCoreModeTwoButton()
	{
		// Goes back to the chooser from hard core page two.
		MissionsModePanel.PlayForward();
		MissionsModeTopBar.PlayForward();
		MissionsModeStarter.PlayForward();
		MissionsModeTime.PlayForward();
		MissionsModeHard.PlayForward();
		MissionsModeHardCore.PlayForward();
		
		HardCoreModePanelTwo.PlayReverse();
		HardCoreModeTopBarTwo.PlayReverse();
		HardCoreModeEleven.PlayReverse();
		HardCoreModeTwelve.PlayReverse();
		HardCoreModeThirteen.PlayReverse();
		HardCoreModeFourteen.PlayReverse();
		HardCoreModeFifteen.PlayReverse();
		HardCoreModeSixteen.PlayReverse();
		HardCoreModeSeventeen.PlayReverse();
		HardCoreModeEighteen.PlayReverse();
		HardCoreModeNineteen.PlayReverse();
		HardCoreModeTwenty.PlayReverse();
		HardCoreModePreviousTwo.PlayReverse();
		HardCoreModeLockTwo.PlayReverse();
	}
	
	//Quit Button
	public void QuitButton(){
		
		// Plays the Vungle placement loaded in Start unless ADSUNLOCK is 1, then loads it again
		// for the next quit attempt.
		if(PlayerPrefs.GetInt("ADSUNLOCK")!=1)
		{
			Vungle.playAd ("YOUR_VUNGLE_PLACEMENT_ID"); 
			Vungle.loadAd ("YOUR_VUNGLE_PLACEMENT_ID");
		}
		
		// Blocks the main buttons under the quit dialog. Only NoButton turns them back on.
		Play.GetComponent<BoxCollider>().enabled=false;
		LeaderBoard.GetComponent<BoxCollider>().enabled=false;
		AutoGarage.GetComponent<BoxCollider>().enabled=false;
		
		QuitPanel.PlayForward();
		QuitPanelWidget.PlayForward();
	}
	
	//Quit Yes Button
	public void YesButton(){
		// Application.Quit has no effect inside the Unity editor; it closes only a built player.
		Application.Quit();
	}
	
	//Quit No Button
	public void NoButton(){
		// Cancelling the quit restores the colliders that QuitButton disabled and hides the
		// dialog.
		Play.GetComponent<BoxCollider>().enabled=true;
		LeaderBoard.GetComponent<BoxCollider>().enabled=true;
		AutoGarage.GetComponent<BoxCollider>().enabled=true;
		
		QuitPanel.PlayReverse();
		QuitPanelWidget.PlayReverse();
	}
	//Settings Panel

	//Settings Open
	public void SettingsButton(){
		// Settings blocks the main buttons in the same way as the quit dialog, and CloseSettings
		// undoes it.
		Play.GetComponent<BoxCollider>().enabled=false;
		LeaderBoard.GetComponent<BoxCollider>().enabled=false;
		AutoGarage.GetComponent<BoxCollider>().enabled=false;
		
		SettingsPanel.PlayForward();
		Top.PlayForward();
		Left.PlayForward();
		Right.PlayForward();
	}
	
	public void CloseSettings(){
		Play.GetComponent<BoxCollider>().enabled=true;
		LeaderBoard.GetComponent<BoxCollider>().enabled=true;
		AutoGarage.GetComponent<BoxCollider>().enabled=true;
		
		SettingsPanel.PlayReverse();
		Top.PlayReverse();
		Left.PlayReverse();
		Right.PlayReverse();
	}
	
	public void LowQuality(){
		// Indexes the project's Quality Settings list, counted from 0, so levels 1, 3 and 5 must
		// exist there. Each quality button also closes settings, as CloseSettings does.
		QualitySettings.SetQualityLevel(1);
		CloseSettings();
	}
	
	public void MediumQuality(){
		QualitySettings.SetQualityLevel(3);
		CloseSettings();
	}

	public void HighQuality(){
		QualitySettings.SetQualityLevel(5);
		CloseSettings();
	}
	
	//Privacy Policy
	public void PrivacyPolicyButton()
	{
		// Opens the privacy policy page in the device's default browser; the app stays where it
		// is.
		Application.OpenURL("https://www.studio.example/privacy-policy/");
	}
	
	//Credits
	public void CreditsButton()
	{
		// Loads the scene at build index 72, so that slot in Build Settings has to hold the scene
		// this button is meant to open.
		Application.LoadLevel(72);
	}

	
	//Shop Panel
	//More
	public void MoreButton(){
			Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en");
	}
	//Rate
	public void RateButton(){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");
	}
	
	//Shop
	//Shop Opener
	public void ShopButton()
	{
		// While the shop or any of its sub-panels is open, the three main buttons stay disabled.
		// Only this method and CloseShopPanelButton change them.
		ShopPanel.PlayForward();
		
		Play.GetComponent<BoxCollider>().enabled=false;
		LeaderBoard.GetComponent<BoxCollider>().enabled=false;
		AutoGarage.GetComponent<BoxCollider>().enabled=false;
	}
	public void CloseShopPanelButton()
	{
		Play.GetComponent<BoxCollider>().enabled=false;
		LeaderBoard.GetComponent<BoxCollider>().enabled=false;
		AutoGarage.GetComponent<BoxCollider>().enabled=false;
		
		// On return the three main-menu colliders end up enabled, which undoes ShopButton.
		Play.GetComponent<BoxCollider>().enabled=true;
		LeaderBoard.GetComponent<BoxCollider>().enabled=true;
		AutoGarage.GetComponent<BoxCollider>().enabled=true;
		
		ShopPanel.PlayReverse();		
	}
	
	
	//Gold Pack Packs
	public void GoldButton()
	{
		// Each pack button swaps the shop panel for its own sub-panel, and the matching close
		// method swaps them back. The main buttons stay blocked the whole time.
		ShopPanel.PlayReverse();
		GoldPackPanel.PlayForward();
	}
	public void CloseGoldButton()
	{
		ShopPanel.PlayForward();
		GoldPackPanel.PlayReverse();
	}
	
	//Cash Packs
	public void CashButton()
	{
		ShopPanel.PlayReverse();
		CashPackPanel.PlayForward();
	}
	public void CloseCashButton()
	{
		ShopPanel.PlayForward();
		CashPackPanel.PlayReverse();
	}
	
	//Item Packss
	public void ItemsButton()
	{
		ShopPanel.PlayReverse();
		ItemPacksPanel.PlayForward();
	}
	public void CloseItemshButton()
	{
		ShopPanel.PlayForward();
		ItemPacksPanel.PlayReverse();
	}
	
	//Bundles Packs
	public void BunlesButton()
	{
		ShopPanel.PlayReverse();
		BundlesPanel.PlayForward();
	}
	
	//Levels Packs
	public void LevelsButton()
	{
		// Same swap as the other pack buttons, with the two tween calls in the opposite order.
		// They start in the same frame, so the order makes no visible difference.
		LevelsPanel.PlayForward();
		ShopPanel.PlayReverse();
	}
	public void CloseLevelsButton()
	{
		ShopPanel.PlayForward();
		LevelsPanel.PlayReverse();
	}
	public void CloseBundlesButton()
	{
		ShopPanel.PlayForward();
		BundlesPanel.PlayReverse();
	}
	
	//FreeCash Panel
	//Free Cash Main Open
	public void FreeCashButtonMain()
	{
		// Opens the free cash panel from the main menu and blocks the buttons underneath it.
		FreeCashPanel.PlayForward();
		
		Play.GetComponent<BoxCollider>().enabled=false;
		LeaderBoard.GetComponent<BoxCollider>().enabled=false;
		AutoGarage.GetComponent<BoxCollider>().enabled=false;
	}
	public void CloseFreeCashMainButton()
	{
		// Closes the free cash panel and unblocks the main buttons.
		FreeCashPanel.PlayReverse();
		
		Play.GetComponent<BoxCollider>().enabled=true;
		LeaderBoard.GetComponent<BoxCollider>().enabled=true;
		AutoGarage.GetComponent<BoxCollider>().enabled=true;
	}

	//Static Ads Button
		public void StaticAdButton()
	{
		// Shows a StartApp interstitial and loads the next one. The 50 cash is added at once and
		// does not depend on any ad callback.
		StartApp.StartAppWrapper.showAd();
        StartApp.StartAppWrapper.loadAd();
		
		PlayerPrefs.SetInt("CASH",(PlayerPrefs.GetInt("CASH")+50));
		
		// Disabling both static buttons and restarting the 120-second timer starts the countdown
		// in Update, which turns both buttons back on when it ends.
		StaticAd1.GetComponent<BoxCollider>().enabled=false;
		StaticAd2.GetComponent<BoxCollider>().enabled=false;
		
		staticTimer=120;
	}
	
	
	//Play Video Ads
	public void ViewVideoAd()
	{
		//Heyzap Ads Rewarded Video
			if(Heyzap.HZIncentivizedAd.isAvailable())
			{
				// Networks are tried in order: Heyzap if an incentivized ad is available,
				// otherwise AdMob if its rewarded video is ready, otherwise Unity Ads. In the
				// Heyzap branch the listener does the showing itself on the "available" state, and
				// it pays 250 cash and starts the video cooldown only on the
				// "incentivized_result_complete" state.
				Heyzap.HZIncentivizedAd.AdDisplayListener listener= delegate(string state, string tag){ 
					if(state.Equals("available") && heyzaponce == false){
						Heyzap.HZIncentivizedAd.show();
						heyzaponce = true;
					}
					
					// User watched the whole Ad and must be rewarded!
					if(state.Equals("incentivized_result_complete")){
					
						PlayerPrefs.SetInt("CASH",(PlayerPrefs.GetInt("CASH")+250));
						VideoAd1.GetComponent<BoxCollider>().enabled=false;
						VideoAd2.GetComponent<BoxCollider>().enabled=false;
				
				videoTimer=500;
					}
				};
				
				Heyzap.HZIncentivizedAd.setDisplayListener(listener);
			}
			
			//Admob Video
			else if(admob.Admob.Instance().isRewardedVideoReady())
			{
				// The reward for this path comes through onRewardedEvent, which Start subscribed.
				// A second rewarded video is requested straight away for the next press.
				admob.Admob.Instance().showRewardedVideo();
				/* Load new Rewarded Video */
				admob.Admob.Instance().loadRewardedVideo("YOUR_ADMOB_REWARDED_VIDEO_ID_2");
			}
			//Unity Ads Rewarded Video
			else{
				// The Unity Ads fallback pays out through AdCallbackhanler, and only when the ad
				// finishes.
				ShowAD("rewardedVideoZone");
			}
		
		// Runs after every press, whichever network was used, so a Heyzap incentivized ad can be
		// available next time.
		Heyzap.HZIncentivizedAd.fetch();
	}
	
	//ShowAd Method To Show Unity Rewarded Video
	public void ShowAD(string zone = "rewardedVideoZone"){
		// The callback is attached through ShowOptions, so Unity Ads reports the result of this
		// particular Show call to AdCallbackhanler.
		ShowOptions options = new ShowOptions();
		options.resultCallback = AdCallbackhanler;
		Advertisement.Show (zone, options);
	}
	
	//AdCallbackhanler Method To Check If The Video Has Completed
	void AdCallbackhanler (ShowResult result){
		// Only Finished pays 250 cash and starts the 500-second video cooldown. Skipped and Failed
		// just log, leaving both video buttons available to try again.
		switch (result) {
		
		case ShowResult.Finished:PlayerPrefs.SetInt("CASH",(PlayerPrefs.GetInt("CASH")+250));
			VideoAd1.GetComponent<BoxCollider>().enabled=false;
			VideoAd2.GetComponent<BoxCollider>().enabled=false;
				
				videoTimer=500;
				break;
		case ShowResult.Skipped:Debug.Log("Ad Skipped");
			break;
		
		case ShowResult.Failed:Debug.Log("Ad failed");
			break;
			
		}
	}
	
	//First Time Cash Button
	public void FirstTimeCashButton()
	{
		// Adds 1000 cash once. Setting FIRSTTIME to 1 stops Start from showing the offer on later
		// launches.
		PlayerPrefs.SetInt("CASH",(PlayerPrefs.GetInt("CASH")+1000));
		PlayerPrefs.SetInt("FIRSTTIME",1);
		FirstTimeCash.PlayReverse();
	}
	
	//Color Buy
	public void ColorBuyButton()
	{
		// Buys the colour held in ColorNO for 50 cash. For example, after SelectColor04 on an
		// unowned colour, CASH 120 becomes 70, COLOR4 becomes 1 and CAR{Carcounter}PAINT becomes
		// 3, which indexes Colors[3]. The COLORn key has no car number in it, so a purchased
		// colour counts as owned on every car.
		if(PlayerPrefs.GetInt("CASH")>=50)
		{
			PlayerPrefs.SetInt("CASH",(PlayerPrefs.GetInt("CASH")-50));
			PlayerPrefs.SetInt("COLOR"+ ColorNO.ToString(), 1);
			PlayerPrefs.SetInt("CAR"+ Carcounter.ToString() + "PAINT", ColorNO-1);
			
			
			BuyColorButton.SetActive(false);
			// Closing the palette lets Update show the paint bars again for this owned car, and
			// the forward tweens bring them back right away.
			ColorPalletPaintWidget.SetActive(false);
			
			LeftBarPaintWidget.PlayForward();
			RightBarPaintWidget.PlayForward();
			CenterBarPaintWidget.PlayForward();
		}
		else{
			// If the player can't afford the colour, the buy button is hidden and the purchase
			// prompt opens. The previewed material stays on the car body, but no PAINT key is
			// saved.
			BuyColorButton.SetActive(false);
			PurchaseCash.PlayForward();
		}
	}
	
	//Paint Colors
	public void SelectColor01(){
		// Colour 1 is free and has no COLOR key, so it always saves paint index 0. The car at
		// Cars[Carcounter] needs a MainCarScript whose body has a MeshRenderer.
		BuyColorButton.SetActive(false);
		
		PlayerPrefs.SetInt("CAR"+ Carcounter.ToString() + "PAINT", 0);
		Cars[Carcounter].GetComponent<MainCarScript>().body.GetComponent<MeshRenderer>().material=Cars[Carcounter].GetComponent<MainCarScript>().Colors[0];
	}
	public void SelectColor02(){
		// SelectColor02 to SelectColor10 share this pattern. Colour N checks COLORN, and if it is
		// unowned it stores N in ColorNO and shows the buy button. If it is owned, it saves paint
		// index N - 1. Either way the material Colors[N - 1] is applied as a preview, so Colors
		// needs at least ten entries.
		if(PlayerPrefs.GetInt("COLOR2")!=1)
		{
			ColorNO=2;
			BuyColorButton.SetActive(true);
		}
		else
		{
			BuyColorButton.SetActive(false);
			PlayerPrefs.SetInt("CAR"+ Carcounter.ToString() + "PAINT", 1);
		}
		Cars[Carcounter].GetComponent<MainCarScript>().body.GetComponent<MeshRenderer>().material=Cars[Carcounter].GetComponent<MainCarScript>().Colors[1];
	}
	public void SelectColor03(){
		if(PlayerPrefs.GetInt("COLOR3")!=1)
		{
			ColorNO=3;
			BuyColorButton.SetActive(true);
		}
		else
		{
			BuyColorButton.SetActive(false);
			PlayerPrefs.SetInt("CAR"+ Carcounter.ToString() + "PAINT", 2);
		}
		Cars[Carcounter].GetComponent<MainCarScript>().body.GetComponent<MeshRenderer>().material=Cars[Carcounter].GetComponent<MainCarScript>().Colors[2];
	}
	public void SelectColor04(){
		if(PlayerPrefs.GetInt("COLOR4")!=1)
		{
			ColorNO=4;
			BuyColorButton.SetActive(true);
		}
		else
		{
			BuyColorButton.SetActive(false);
			PlayerPrefs.SetInt("CAR"+ Carcounter.ToString() + "PAINT", 3);
		}
		Cars[Carcounter].GetComponent<MainCarScript>().body.GetComponent<MeshRenderer>().material=Cars[Carcounter].GetComponent<MainCarScript>().Colors[3];
	}
	public void SelectColor05(){
		if(PlayerPrefs.GetInt("COLOR5")!=1)
		{
			ColorNO=5;
			BuyColorButton.SetActive(true);
		}
		else
		{
			BuyColorButton.SetActive(false);
			PlayerPrefs.SetInt("CAR"+ Carcounter.ToString() + "PAINT", 4);
		}
		Cars[Carcounter].GetComponent<MainCarScript>().body.GetComponent<MeshRenderer>().material=Cars[Carcounter].GetComponent<MainCarScript>().Colors[4];
	}
	public void SelectColor06(){
		if(PlayerPrefs.GetInt("COLOR6")!=1)
		{
			ColorNO=6;
			BuyColorButton.SetActive(true);
		}
		else
		{
			BuyColorButton.SetActive(false);
			PlayerPrefs.SetInt("CAR"+ Carcounter.ToString() + "PAINT", 5);
		}
		Cars[Carcounter].GetComponent<MainCarScript>().body.GetComponent<MeshRenderer>().material=Cars[Carcounter].GetComponent<MainCarScript>().Colors[5];
	}
	public void SelectColor07(){
		if(PlayerPrefs.GetInt("COLOR7")!=1)
		{
			ColorNO=7;
			BuyColorButton.SetActive(true);
		}
		else
		{
			BuyColorButton.SetActive(false);
			PlayerPrefs.SetInt("CAR"+ Carcounter.ToString() + "PAINT", 6);
		}
		Cars[Carcounter].GetComponent<MainCarScript>().body.GetComponent<MeshRenderer>().material=Cars[Carcounter].GetComponent<MainCarScript>().Colors[6];
	}
	public void SelectColor08(){
		if(PlayerPrefs.GetInt("COLOR8")!=1)
		{
			ColorNO=8;
			BuyColorButton.SetActive(true);
		}
		else
		{
			BuyColorButton.SetActive(false);
			PlayerPrefs.SetInt("CAR"+ Carcounter.ToString() + "PAINT", 7);
		}
		Cars[Carcounter].GetComponent<MainCarScript>().body.GetComponent<MeshRenderer>().material=Cars[Carcounter].GetComponent<MainCarScript>().Colors[7];
	}
	public void SelectColor09(){
		if(PlayerPrefs.GetInt("COLOR9")!=1)
		{
			ColorNO=9;
			BuyColorButton.SetActive(true);
		}
		else
		{
			BuyColorButton.SetActive(false);
			PlayerPrefs.SetInt("CAR"+ Carcounter.ToString() + "PAINT", 8);
		}
		Cars[Carcounter].GetComponent<MainCarScript>().body.GetComponent<MeshRenderer>().material=Cars[Carcounter].GetComponent<MainCarScript>().Colors[8];
	}
	public void SelectColor10(){
		if(PlayerPrefs.GetInt("COLOR10")!=1)
		{
			ColorNO=10;
			BuyColorButton.SetActive(true);
		}
		else
		{
			BuyColorButton.SetActive(false);
			PlayerPrefs.SetInt("CAR"+ Carcounter.ToString() + "PAINT", 9);
		}
		Cars[Carcounter].GetComponent<MainCarScript>().body.GetComponent<MeshRenderer>().material=Cars[Carcounter].GetComponent<MainCarScript>().Colors[9];
	}
	//Auto Garage
	public void Garage()
	{
		// Opens the garage on car 1 every time, because Carcounter is reset, and turns on touch
		// input plus the camera that follows Points[1].
		GaragePanel.PlayForward();
		GarageModel.SetActive(true);
		MainPanel.PlayReverse();
		TouchManager.SetActive(true);
		Cars[1].SetActive(true);
		Carcounter=1;
		PointsCounter=1;
		mainCamera.SetActive(true);
		
		mainCamera.GetComponent<SmoothFollowMain>().target = Points[1].transform;
	}
	
	//Back From Garage
	public void BackFromGarage()
	{
		// Leaving the garage closes the palette, touch input and the camera. Carcounter and
		// SelectedCar keep their values.
		GaragePanel.PlayReverse();
		GarageModel.SetActive(false);
		MainPanel.PlayForward();
		ColorPalletPaintWidget.SetActive(false);
		TouchManager.SetActive(false);
		mainCamera.SetActive(false);
	}
	
	//Select Car
	public void SelectCarButton(){
		// A locked car only turns on the Error label, which Update hides again after two seconds.
		// An owned car becomes SelectedCar and is saved to LASTSELECTEDCAR, which Start reads on
		// the next launch.
		if(PlayerPrefs.GetInt("CAR" + Carcounter.ToString())!=1)
		{
			Error.enabled=true;
		}
		else
		{
			MainPanel.PlayForward();
			GaragePanel.PlayReverse();
			SelectedCar=Carcounter;
			PlayerPrefs.SetInt("LASTSELECTEDCAR", SelectedCar);
			
			ConfettiParticles.SetActive(false);
			TouchManager.SetActive(false);
		}
	}
	
	//Next Car
	public void NextCarButton(){
		// Wraps 11 back to 1, so Carcounter stays inside the range covered by Update's cases and
		// by Cars.
		if(Carcounter==11)
		{
			Carcounter=1;
		}
		else
		{
			Carcounter++;
		}
	}
	
	//Previous Car
	public void PreviousCarButton(){
		// Wraps 1 round to 11.
		if(Carcounter==1)
		{
			Carcounter=11;
		}
		else
		{
			Carcounter--;
		}
	}
	
	//Unlock Car
	public void UnlockCarButton(){
		// Checks the balance and deducts the price for the shown car. Each amount matches the
		// label that Update shows for the same case. For example, car 3 with CASH 9000 opens the
		// prompt, while car 2 with CASH 9000 leaves 1000 and sets CAR2. Car 1 has no case, so
		// nothing happens.
		switch(Carcounter)
		{
		case 2:
			if(PlayerPrefs.GetInt("CASH")>=8000)
			{
				PlayerPrefs.SetInt("CASH",(PlayerPrefs.GetInt("CASH")-8000));
				PlayerPrefs.SetInt("CAR2",1);
				// Car 2 is the only purchase that also sets this static achievement flag.
				General.achievement7 = true;
				
				// The confetti stays active until SelectCarButton turns it off.
				ConfettiParticles.SetActive(true);
			}
			else{
				PurchaseCash.PlayForward();
			}
		break;
			
		case 3:
			if(PlayerPrefs.GetInt("CASH")>=10000)
			{
				PlayerPrefs.SetInt("CASH",(PlayerPrefs.GetInt("CASH")-10000));
				PlayerPrefs.SetInt("CAR3",1);
				
				ConfettiParticles.SetActive(true);
			}
			else{
				PurchaseCash.PlayForward();
			}
		break;	
			
		case 4:
			if(PlayerPrefs.GetInt("CASH")>=18000)
			{
				PlayerPrefs.SetInt("CASH",(PlayerPrefs.GetInt("CASH")-18000));
				PlayerPrefs.SetInt("CAR4",1);
				
				ConfettiParticles.SetActive(true);
			}
			else{
				PurchaseCash.PlayForward();
			}
		break;	
			
		case 5:
			if(PlayerPrefs.GetInt("CASH")>=25000)
			{
				PlayerPrefs.SetInt("CASH",(PlayerPrefs.GetInt("CASH")-25000));
				PlayerPrefs.SetInt("CAR5",1);
				
				ConfettiParticles.SetActive(true);
			}
			else{
				PurchaseCash.PlayForward();
			}
		break;
			
		case 6:
			// Gold-priced cars deduct GOLD but open the same PurchaseCash prompt when the player
			// is short.
			if(PlayerPrefs.GetInt("GOLD")>=30)
			{
				PlayerPrefs.SetInt("GOLD",(PlayerPrefs.GetInt("GOLD")-30));
				PlayerPrefs.SetInt("CAR6",1);
				
				ConfettiParticles.SetActive(true);
			}
			else{
				PurchaseCash.PlayForward();
			}
		break;
			
		case 7:
			if(PlayerPrefs.GetInt("CASH")>=35000)
			{
				PlayerPrefs.SetInt("CASH",(PlayerPrefs.GetInt("CASH")-35000));
				PlayerPrefs.SetInt("CAR7",1);
				
				ConfettiParticles.SetActive(true);
			}
			else{
				PurchaseCash.PlayForward();
			}
		break;
			
		case 8:
			if(PlayerPrefs.GetInt("CASH")>=45000)
			{
				PlayerPrefs.SetInt("CASH",(PlayerPrefs.GetInt("CASH")-45000));
				PlayerPrefs.SetInt("CAR8",1);
				
				ConfettiParticles.SetActive(true);
			}
			else{
				PurchaseCash.PlayForward();
			}
		break;
			
		case 9:
			if(PlayerPrefs.GetInt("CASH")>=60000)
			{
				PlayerPrefs.SetInt("CASH",(PlayerPrefs.GetInt("CASH")-60000));
				PlayerPrefs.SetInt("CAR9",1);
				
				ConfettiParticles.SetActive(true);
			}
			else{
				PurchaseCash.PlayForward();
			}
		break;
			
		case 10:
			if(PlayerPrefs.GetInt("GOLD")>=80)
			{
				PlayerPrefs.SetInt("GOLD",(PlayerPrefs.GetInt("GOLD")-80));
				PlayerPrefs.SetInt("CAR10",1);
				
				ConfettiParticles.SetActive(true);
			}
			else{
				PurchaseCash.PlayForward();
			}
		break;
			
		case 11:
			if(PlayerPrefs.GetInt("GOLD")>=120)
			{
				PlayerPrefs.SetInt("GOLD",(PlayerPrefs.GetInt("GOLD")-120));
				PlayerPrefs.SetInt("CAR11",1);
				
				ConfettiParticles.SetActive(true);
			}
			else{
				PurchaseCash.PlayForward();
			}
		break;		
		}
	}
	
	//Purchase Cash
	public void ClosePurchaseCashGarage(){
		// Hides the purchase prompt opened by a failed car or colour purchase.
		PurchaseCash.PlayReverse();
	}
	public void FreeCashGarageButton(){
		// Shows the free cash panel inside the garage; CloseFreeCashGarageButton hides it.
		FreeCashGarage.PlayForward();
	}
	public void CloseFreeCashGarageButton(){
		FreeCashGarage.PlayReverse();
	}
	
	//Paint Car
	public void PaintButton(){
		// Hides the paint bars and opens the palette. While the palette is active, Update keeps
		// the bars hidden every frame until ColorBuyButton or BackFromGarage deactivates it.
		LeftBarPaintWidget.PlayReverse();
		RightBarPaintWidget.PlayReverse();
		CenterBarPaintWidget.PlayReverse();
		ColorPalletPaintWidget.SetActive(true);
	}
}
