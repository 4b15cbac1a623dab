/*
 * Runs one driving level: it activates the car picked earlier, keeps that car switched off until
 * the engine button is pressed, counts the level timer down, and turns a result flag into either
 * the fail screen or the reward screen. Update drives everything. Each frame it picks the ad
 * containers to show from the alpha of the main, pause, complete and game-over panels, ticks the
 * timer, and acts on the static _GameOver and _GameComplete flags. The timer and the parking
 * buttons set those flags; because they are static, they can also be set from outside this class.
 * Pause, fail and success all stop time with timeScale 0. Every revive path (gold, or a rewarded
 * video from Heyzap, AdMob or Unity Ads) restores time, clears _GameOver and refills an expired
 * timer from LevelTime, while progress, cash, gold, volume and control scheme persist in
 * PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using admob;

/// <summary>
/// Needs one instance per level scene with every panel, tween and container assigned in the
/// inspector, because Start calls a method on each of them without a null check.
/// </summary>
public class General : MonoBehaviour {
	/// <summary>
	/// Ad containers that Update toggles. The Native ones are handled while AppInstallAD.adLoaded
	/// is true and the Web ones while LanteVexADS.adsAreReady is true, each chosen by which panel
	/// is fully visible. VideoComplete is also turned on whenever the complete panel is up and the
	/// main HUD is hidden. Start hides all eight.
	/// </summary>
	public GameObject
		NativeGamePlay,
		NativePaused, 
		WebPaused, 
		NativeComplete, 
		WebComplete, 
		VideoComplete, 
		NativeOver, 
		WebOver;
	[Header ("Player Car")]
	public GameObject PlayerCar;
	[Header ("Car Selection")]
	public GameObject[] Cars;
	[Header ("Canvas Things")]
	public GameObject CanvasDashBoard;
	public GameObject CanvasControlsButton, CanvasCustomization;
	/// <summary>
	/// Shown only while the first camera is active and the game is not paused. CameraSwitch and the
	/// pause and resume buttons toggle it.
	/// </summary>
	public GameObject TouchControlsManager;
	[Header ("Main Panel")]
	public TweenAlpha MainPanel;
	public UILabel CollisionsText;
	/// <summary>
	/// Indicator pair that Update swaps every frame from GearToggle, in step with Gas and Brake.
	/// </summary>
	public GameObject ForwarGear, ReverseGear;
	/// <summary>
	/// True means forward. Gear flips it, and Update applies it to the gear and pedal objects, the
	/// camera targets and SmoothFollowCSharp._GearChange.
	/// </summary>
	public bool GearToggle = true;
	public GameObject Gas, Brake;
	public GameObject EngineStartButton;
	/// <summary>
	/// Shown when the engine starts. SeatBeltButton and both the fail and success lead-ins hide it.
	/// </summary>
	public GameObject SeatBelt;
	[Header ("Pause Panel")]
	public TweenAlpha PausePanel;
	public TweenPosition PauseTopContainer;
	public UILabel PausedText;
	public TweenPosition PauseRightContainer;
	public TweenPosition PauseLeftContainer;
	public TweenScale PauseCenterContainer;
	public TweenPosition PauseBottomContainer;
	[Header ("Volume Slider and Volume")]
	public UISlider VolumeSlider;
	/// <summary>
	/// Copied from the slider each frame, then written to AudioListener.volume and the "VOLUME"
	/// preference.
	/// </summary>
	private float Volume;
	[Header ("Complete Panel")]
	public TweenAlpha CompletePanel;
	public TweenPosition CompleteTopContainer;
	public TweenScale CompleteCenterContainer;
	/// <summary>
	/// Set to zero on failure and to the scene's amount on success. The success text is rewritten
	/// on every frame once the reward screen is up.
	/// </summary>
	public UILabel RewardLabel;
	public TweenPosition CompleteBottomContainer;
	[Header ("Game Over Panel")]
	public TweenAlpha GameOverPanel;
	public TweenPosition GameOverTopContainer;
	public TweenScale GameOverCenterContainer;
	public TweenPosition GameOverBottomContainer;
	public TweenPosition GameOverFailContainer;
	[Header ("Quit Panel")]
	public TweenAlpha QuitPanel;
	public TweenPosition QuitLeftPanel;
	[Header ("Parking")]
	public GameObject ParkingSprite;
	[Header ("Bools and Floats")]
	public static bool _GameComplete;
	/// <summary>
	/// Raised by Update when the timer is at or below zero, and cleared by every revive path and by
	/// SkipMissionButton.
	/// </summary>
	public static bool _GameOver;
	/// <summary>
	/// Two-second lead-ins, set only in Start, during which the HUD fades out before time stops and
	/// the result panel appears. No revive resets OverTimer, so a second failure in the same load
	/// shows the game-over panel at once.
	/// </summary>
	private float CompleteTimer, OverTimer;
	/// <summary>
	/// Once makes sure the cash and gold reward is added only one time while Update keeps
	/// re-entering the complete block. heyzaponce lets the rewarded-video listener call show at
	/// most once per load.
	/// </summary>
	private bool Once, Twice, Resume, heyzaponce;
	/// <summary>
	/// Shared by the fail and complete blocks in Update: after either has shown an interstitial,
	/// neither tries again for the life of this component. GamePausedButton neither reads nor sets
	/// it.
	/// </summary>
	private bool adBool;
	[Header ("Timer")]
	public float GamePlayTimer;
	/// <summary>The scene's time, given back by a revive once the timer has run out.</summary>
	private float LevelTime;
	/// <summary>
	/// Display parts recomputed from GamePlayTimer on each counting frame.
	/// </summary>
	public float Minutes, Seconds;
	public UILabel GamePlayTimerText;
	/// <summary>
	/// While false the timer counts down. Nothing in this class sets it, so setting it to true
	/// elsewhere freezes the clock and the time-out failure.
	/// </summary>
	public bool GamePlay; 
	[Header ("Camera Switching")]
	public GameObject Camera1;
	public GameObject Camera2,Camera3;
	/// <summary>
	/// Update activates one target or the other from GearToggle on every frame.
	/// </summary>
	public GameObject CameraTargetForward, CameraTargetReverse;
	/// <summary>
	/// Static flags that this class only ever sets to true, all from the reward block: numbers 1 to
	/// 6, 10, 11, 12 and 13. The others are not touched here.
	/// </summary>
	public static bool achievement1,achievement2,achievement3,achievement4,achievement5,achievement6,achievement7,achievement8,achievement9,achievement10;
	public static bool achievement11,
	achievement12,
	achievement13,
	achievement14;
	/// <summary>
	/// Runs before Start, so the right car is already active when its tag is looked up. Audio stays
	/// paused until GameEngineStartButton unpauses it.
	/// </summary>
	void Awake ()
	{
		AudioListener.pause = true;
		// For values 1 to 11, exactly one of Cars[1..11] ends up active; any other value leaves
		// the cars as the scene has them. Example: SelectedCar 4 activates Cars[4] and deactivates
		// the other ten.
		switch (HomeScript.SelectedCar) {
		case 1:
			Cars [1].SetActive (true);
			Cars [2].SetActive (false);
			Cars [3].SetActive (false);
			Cars [4].SetActive (false);
			Cars [5].SetActive (false);
			Cars [6].SetActive (false);
			Cars [7].SetActive (false);
			Cars [8].SetActive (false);
			Cars [9].SetActive (false);
			Cars [10].SetActive (false);
			Cars [11].SetActive (false);
			break;
		case 2:
			Cars [1].SetActive (false);
			Cars [2].SetActive (true);
			Cars [3].SetActive (false);
			Cars [4].SetActive (false);
			Cars [5].SetActive (false);
			Cars [6].SetActive (false);
			Cars [7].SetActive (false);
			Cars [8].SetActive (false);
			Cars [9].SetActive (false);
			Cars [10].SetActive (false);
			Cars [11].SetActive (false);
			break;
		case 3:
			Cars [1].SetActive (false);
			Cars [2].SetActive (false);
			Cars [3].SetActive (true);
			Cars [4].SetActive (false);
			Cars [5].SetActive (false);
			Cars [6].SetActive (false);
			Cars [7].SetActive (false);
			Cars [8].SetActive (false);
			Cars [9].SetActive (false);
			Cars [10].SetActive (false);
			Cars [11].SetActive (false);
			break;
		case 4:
			Cars [1].SetActive (false);
			Cars [2].SetActive (false);
			Cars [3].SetActive (false);
			Cars [4].SetActive (true);
			Cars [5].SetActive (false);
			Cars [6].SetActive (false);
			Cars [7].SetActive (false);
			Cars [8].SetActive (false);
			Cars [9].SetActive (false);
			Cars [10].SetActive (false);
			Cars [11].SetActive (false);
			break;
		case 5:
			Cars [1].SetActive (false);
			Cars [2].SetActive (false);
			Cars [3].SetActive (false);
			Cars [4].SetActive (false);
			Cars [5].SetActive (true);
			Cars [6].SetActive (false);
			Cars [7].SetActive (false);
			Cars [8].SetActive (false);
			Cars [9].SetActive (false);
			Cars [10].SetActive (false);
			Cars [11].SetActive (false);
			break;
		case 6:
			Cars [1].SetActive (false);
			Cars [2].SetActive (false);
			Cars [3].SetActive (false);
			Cars [4].SetActive (false);
			Cars [5].SetActive (false);
			Cars [6].SetActive (true);
			Cars [7].SetActive (false);
			Cars [8].SetActive (false);
			Cars [9].SetActive (false);
			Cars [10].SetActive (false);
			Cars [11].SetActive (false);
			break;
		case 7:
			Cars [1].SetActive (false);
			Cars [2].SetActive (false);
			Cars [3].SetActive (false);
			Cars [4].SetActive (false);
			Cars [5].SetActive (false);
			Cars [6].SetActive (false);
			Cars [7].SetActive (true);
			Cars [8].SetActive (false);
			Cars [9].SetActive (false);
			Cars [10].SetActive (false);
			Cars [11].SetActive (false);
			break;
		case 8:
			Cars [1].SetActive (false);
			Cars [2].SetActive (false);
			Cars [3].SetActive (false);
			Cars [4].SetActive (false);
			Cars [5].SetActive (false);
			Cars [6].SetActive (false);
			Cars [7].SetActive (false);
			Cars [8].SetActive (true);
			Cars [9].SetActive (false);
			Cars [10].SetActive (false);
			Cars [11].SetActive (false);
			break;
		case 9:
			Cars [1].SetActive (false);
			Cars [2].SetActive (false);
			Cars [3].SetActive (false);
			Cars [4].SetActive (false);
			Cars [5].SetActive (false);
			Cars [6].SetActive (false);
			Cars [7].SetActive (false);
			Cars [8].SetActive (false);
			Cars [9].SetActive (true);
			Cars [10].SetActive (false);
			Cars [11].SetActive (false);
			break;
		case 10:
			Cars [1].SetActive (false);
			Cars [2].SetActive (false);
			Cars [3].SetActive (false);
			Cars [4].SetActive (false);
			Cars [5].SetActive (false);
			Cars [6].SetActive (false);
			Cars [7].SetActive (false);
			Cars [8].SetActive (false);
			Cars [9].SetActive (false);
			Cars [10].SetActive (true);
			Cars [11].SetActive (false);
			break;
		case 11:
			Cars [1].SetActive (false);
			Cars [2].SetActive (false);
			Cars [3].SetActive (false);
			Cars [4].SetActive (false);
			Cars [5].SetActive (false);
			Cars [6].SetActive (false);
			Cars [7].SetActive (false);
			Cars [8].SetActive (false);
			Cars [9].SetActive (false);
			Cars [10].SetActive (false);
			Cars [11].SetActive (true);
			break;
		}
		// FindGameObjectWithTag returns only active objects, so with a single car enabled above,
		// this finds that car as long as it carries the Player tag.
		PlayerCar = GameObject.FindGameObjectWithTag ("Player");
		// The controller is disabled, made uncontrollable and its engine is killed.
		// GameEngineStartButton reverses all three steps.
		PlayerCar.GetComponent<RCC_CarControllerV3> ().enabled = false;
		PlayerCar.GetComponent<RCC_CarControllerV3> ().canControl = false;
		PlayerCar.GetComponent<RCC_CarControllerV3> ().KillEngine ();
		// Cameras and camera targets are resolved by tag here, so they must exist and be active at
		// Awake time. CameraWaiter turns the secondary cameras off one second after Start.
		Camera1 = GameObject.FindGameObjectWithTag ("Main");
		Camera2 = GameObject.FindGameObjectWithTag ("Camera2");
		Camera3 = GameObject.FindGameObjectWithTag ("Camera3");
		CameraTargetForward = GameObject.FindGameObjectWithTag ("Forward");
		CameraTargetReverse = GameObject.FindGameObjectWithTag ("Reverse");
	}
	// Use this for initialization
	void Start ()
	{
		// Pause, fail and success all leave timeScale at 0 before a level may be
		// reloaded, so it has to be restored here.
		Time.timeScale = 1;
		// Resets the UI. It hides every ad container, shows the HUD and the engine button, and
		// plays each pause, complete, game-over and quit tween in reverse so they rest in their
		// hidden state.
		NativeGamePlay.SetActive (false);
		NativePaused.SetActive (false);
		WebPaused.SetActive (false);
		NativeComplete.SetActive (false);
		WebComplete.SetActive (false);
		VideoComplete.SetActive(false);
		NativeOver.SetActive (false);
		WebOver.SetActive (false);
		MainPanel.PlayForward ();
		EngineStartButton.SetActive (true);
		PausePanel.PlayReverse ();
		PauseTopContainer.PlayReverse ();
		PauseRightContainer.PlayReverse ();
		PauseLeftContainer.PlayReverse ();
		PauseCenterContainer.PlayReverse ();
		PauseBottomContainer.PlayReverse ();
		CompletePanel.PlayReverse ();
		CompleteTopContainer.PlayReverse ();
		CompleteCenterContainer.PlayReverse ();
		CompleteBottomContainer.PlayReverse ();
		GameOverPanel.PlayReverse ();
		GameOverTopContainer.PlayReverse ();
		GameOverCenterContainer.PlayReverse ();
		GameOverBottomContainer.PlayReverse ();
		GameOverFailContainer.PlayReverse ();
		TouchControlsManager.SetActive (true); 
		QuitPanel.PlayReverse ();
		QuitLeftPanel.PlayReverse ();
		// These statics persist across loads, so without this reset a restart after a fail or a
		// success would reopen the result panel straight away.
		_GameOver = false;
		OverTimer = 2.0f;
		_GameComplete = false;
		CompleteTimer = 2.0f;
		Once = false;
		Twice = false;
		Resume = false;
		// The HUD canvases stay hidden until the engine is started.
		CanvasDashBoard.SetActive (false);
		CanvasControlsButton.SetActive (false);
		CanvasCustomization.SetActive (false);
		Camera1.SetActive (true);
		// Camera2 and Camera3 stay active for one second before the coroutine turns them off.
		StartCoroutine (CameraWaiter ());
		// A stored volume takes priority. Otherwise the slider starts at half, and Update saves
		// that value on the first frame.
		if (PlayerPrefs.HasKey ("VOLUME"))
		{
			VolumeSlider.value = PlayerPrefs.GetFloat ("VOLUME");
		}
		else
		{
			VolumeSlider.value = 0.5f;
		}
		SeatBelt.SetActive(false);
		ParkingSprite.SetActive(false);
		// Level time table keyed by scene name. Each check is independent, and a scene that is not
		// listed keeps the current GamePlayTimer. Example: scene "46" gets 75 seconds, which
		// Update shows as 1 : 15.
		if (Application.loadedLevelName == "DemoScene") {
			GamePlayTimer = 600;
		}
		if (Application.loadedLevelName == "21") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "22") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "23") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "24") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "25") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "26") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "27") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "28") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "29") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "30") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "31") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "32") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "33") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "34") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "35") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "36") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "37") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "38") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "39") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "40") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "41") {
			GamePlayTimer = 120;
		}
		if (Application.loadedLevelName == "42") {
			GamePlayTimer = 50;
		}
		if (Application.loadedLevelName == "43") {
			GamePlayTimer = 60;
		}
		if (Application.loadedLevelName == "44") {
			GamePlayTimer = 60;
		}
		if (Application.loadedLevelName == "45") {
			GamePlayTimer = 100;
		}
		if (Application.loadedLevelName == "46") {
			GamePlayTimer = 75;
		}
		if (Application.loadedLevelName == "47") {
			GamePlayTimer = 150;
		}
		if (Application.loadedLevelName == "48") {
			GamePlayTimer = 135;
		}
		if (Application.loadedLevelName == "49") {
			GamePlayTimer = 135;
		}
		if (Application.loadedLevelName == "50") {
			GamePlayTimer = 135;
		}
		if (Application.loadedLevelName == "51") {
			GamePlayTimer = 135;
		}
		if (Application.loadedLevelName == "52") {
			GamePlayTimer = 135;
		}
		if (Application.loadedLevelName == "53") {
			GamePlayTimer = 135;
		}
		if (Application.loadedLevelName == "54") {
			GamePlayTimer = 60;
		}
		if (Application.loadedLevelName == "55") {
			GamePlayTimer = 30;
		}
		if (Application.loadedLevelName == "56") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "57") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "58") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "59") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "60") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "61") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "62") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "63") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "64") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "65") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "66") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "67") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "68") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "69") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "70") {
			GamePlayTimer = 1000;
		}
		if (Application.loadedLevelName == "71") {
			GamePlayTimer = 150;
		}
		if (Application.loadedLevelName == "72") {
			GamePlayTimer = 120;
		}
		if (Application.loadedLevelName == "73") {
			GamePlayTimer = 100;
		}
		if (Application.loadedLevelName == "74") {
			GamePlayTimer = 130;
		}
		if (Application.loadedLevelName == "75") {
			GamePlayTimer = 100;
		}
		if (Application.loadedLevelName == "76") {
			GamePlayTimer = 60;
		}
		if (Application.loadedLevelName == "77") {
			GamePlayTimer = 100;
		}
		if (Application.loadedLevelName == "78") {
			GamePlayTimer = 200;
		}
		if (Application.loadedLevelName == "79") {
			GamePlayTimer = 180;
		}
		if (Application.loadedLevelName == "80") {
			GamePlayTimer = 150;
		}
		if (Application.loadedLevelName == "81") {
			GamePlayTimer = 120;
		}
		if (Application.loadedLevelName == "82") {
			GamePlayTimer = 140;
		}
		if (Application.loadedLevelName == "83") {
			GamePlayTimer = 190;
		}
		if (Application.loadedLevelName == "84") {
			GamePlayTimer = 80;
		}
		if (Application.loadedLevelName == "85") {
			GamePlayTimer = 90;
		}
		if (Application.loadedLevelName == "86") {
			GamePlayTimer = 100;
		}
		if (Application.loadedLevelName == "87") {
			GamePlayTimer = 100;
		}
		if (Application.loadedLevelName == "88") {
			GamePlayTimer = 200;
		}
		if (Application.loadedLevelName == "89") {
			GamePlayTimer = 100;
		}
		if (Application.loadedLevelName == "90") {
			GamePlayTimer = 80;
		}
		// Kept so revives can refill a timer that has run out. They refill only when GamePlayTimer
		// is at or below zero, so a revive after any other failure keeps the time that was left.
		LevelTime = GamePlayTimer;
		// Preloads one rewarded video so ViewVideoAd can find it ready. The handler is registered
		// right after.
		admob.Admob.Instance().loadRewardedVideo("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
        admob.Admob.Instance().rewardedVideoEventHandler += onRewardedEvent;
	}

	/// <summary>
	/// Removes the handler added at the end of Start, so a disabled or destroyed instance no longer
	/// receives AdMob rewarded events.
	/// </summary>
	void OnDisable () { admob.Admob.Instance().rewardedVideoEventHandler -= onRewardedEvent; }

     /// <summary>
     /// Revives as soon as the rewarded-video started event arrives and ignores every other event
     /// name. Like the other paths, it resumes time, brings the HUD back and reverses the game-over
     /// tweens.
     /// </summary>
     private void onRewardedEvent(string eventName, string msg)
    {
        if (eventName == AdmobEvent.onRewardedVideoStarted)
        {
            
            // Resetting this counter, and a timer that has run out, together with _GameOver is
            // what every revive path does.
            VehicleScript.Counter = 0;
				// Without the refill, an expired timer would make the next Update raise _GameOver
				// again immediately.
				if (GamePlayTimer <= 0) GamePlayTimer = LevelTime;
				Time.timeScale = 1;
				_GameOver = false;
				CanvasControlsButton.SetActive (true);
				CanvasCustomization.SetActive (false);
				CanvasDashBoard.SetActive (true);
				MainPanel.PlayForward ();
				GameOverPanel.PlayReverse ();
				GameOverTopContainer.PlayReverse ();
				GameOverCenterContainer.PlayReverse ();
				GameOverBottomContainer.PlayReverse ();
            	GameOverFailContainer.PlayReverse ();
        }
    }
	/// <summary>
	/// Started from Start. WaitForSeconds uses scaled time, so pausing within that first second
	/// delays the switch-off.
	/// </summary>
	IEnumerator CameraWaiter()
	{
		yield return new WaitForSeconds (1.0f);
		Camera2.SetActive (false);
		Camera3.SetActive (false);
	}
	// Update is called once per frame
	void Update ()
	{
        Debug.Log(PlayerPrefs.GetInt("GOLD"));
		
		// When the main HUD is fully faded and the complete panel fully shown, VideoComplete is
		// turned on whatever the ad flags say. Every check here compares alpha to exactly 0 or 1,
		// so while a tween is midway none of these branches changes anything.
		if (MainPanel.GetComponent<UIPanel> ().alpha == 0)
        {
			if (CompletePanel.GetComponent<UIPanel> ().alpha == 1)
            {
                VideoComplete.SetActive(true);
			}
		}
        // Native containers. With the HUD hidden, the first fully visible panel in the order
        // pause, complete, game over picks the container to show; with the HUD visible only the
        // gameplay one shows. If the HUD is hidden but none of the three panels is at full alpha,
        // as when the quit panel is up, the containers keep their last state.
        if (AppInstallAD.adLoaded == true)
        {
            if (MainPanel.GetComponent<UIPanel>().alpha == 0)
            {
                if (PausePanel.GetComponent<UIPanel>().alpha == 1)
                {
                    NativeGamePlay.SetActive(false);
                    NativePaused.SetActive(true);
                    NativeComplete.SetActive(false);
                    VideoComplete.SetActive(false);
                    NativeOver.SetActive(false);
                }
                else if (CompletePanel.GetComponent<UIPanel>().alpha == 1)
                {
                    NativeGamePlay.SetActive(false);
                    NativePaused.SetActive(false);
                    NativeComplete.SetActive(true);
                    VideoComplete.SetActive(true);
                    NativeOver.SetActive(false);
                }
                else if (GameOverPanel.GetComponent<UIPanel>().alpha == 1)
                {
                    NativeGamePlay.SetActive(false);
                    NativePaused.SetActive(false);
                    NativeComplete.SetActive(false);
                    VideoComplete.SetActive(false);
                    NativeOver.SetActive(true);
                }
            }
            else
            {
                NativeGamePlay.SetActive(true);
                NativePaused.SetActive(false);
                NativeComplete.SetActive(false);
                VideoComplete.SetActive(false);
                NativeOver.SetActive(false);
            }
        }

        if (AppInstallAD.adLoaded == true)
        {
            if (MainPanel.GetComponent<UIPanel>().alpha == 0)
            {
                if (PausePanel.GetComponent<UIPanel>().alpha == 1)
                {
                    NativeGamePlay.SetActive(false);
                    NativePaused.SetActive(true);
                    NativeComplete.SetActive(false);
                    VideoComplete.SetActive(false);
                    NativeOver.SetActive(false);
                }
                else if (CompletePanel.GetComponent<UIPanel>().alpha == 1)
                {
                    NativeGamePlay.SetActive(false);
                    NativePaused.SetActive(false);
                    NativeComplete.SetActive(true);
                    VideoComplete.SetActive(true);
                    NativeOver.SetActive(false);
                }
                else if (GameOverPanel.GetComponent<UIPanel>().alpha == 1)
                {
                    NativeGamePlay.SetActive(false);
                    NativePaused.SetActive(false);
                    NativeComplete.SetActive(false);
                    VideoComplete.SetActive(false);
                    NativeOver.SetActive(true);
                }
            }
            else
            {
                NativeGamePlay.SetActive(true);
                NativePaused.SetActive(false);
                NativeComplete.SetActive(false);
                VideoComplete.SetActive(false);
                NativeOver.SetActive(false);
            }
        }

        // Same choice for the Web containers, but there is none for gameplay: with the HUD
        // visible, all of them and VideoComplete are hidden. This block runs last, so its
        // VideoComplete value is the one that stands when both ad flags are true.
        if (LanteVexADS.adsAreReady == true)
        {
            if (MainPanel.GetComponent<UIPanel>().alpha == 0)
            {
                if (PausePanel.GetComponent<UIPanel>().alpha == 1)
                {
                    WebPaused.SetActive(true);
                    WebComplete.SetActive(false);
                    VideoComplete.SetActive(false);
                    WebOver.SetActive(false);
                }
                else if (CompletePanel.GetComponent<UIPanel>().alpha == 1)
                {
                    WebPaused.SetActive(false);
                    WebComplete.SetActive(true);
                    VideoComplete.SetActive(true);
                    WebOver.SetActive(false);
                }
                else if (GameOverPanel.GetComponent<UIPanel>().alpha == 1)
                {
                    WebPaused.SetActive(false);
                    WebComplete.SetActive(false);
                    VideoComplete.SetActive(false);
                    WebOver.SetActive(true);
                }
            }
            else
            {
                WebPaused.SetActive(false);
                WebComplete.SetActive(false);
                VideoComplete.SetActive(false);
                WebOver.SetActive(false);
            }
        }


        // The countdown uses scaled deltaTime, so it halts while timeScale is 0 during pause and
        // result screens. Example: 125.4 seconds gives Minutes 2 and Seconds 5.4, shown as 2 : 5.
        if (GamePlay == false) {
			GamePlayTimer -= Time.deltaTime; // counting Timer here 
			Minutes = Mathf.Floor (GamePlayTimer / 60); // min for timer
			Seconds = GamePlayTimer % 60; // seconds for timer

			// The modulo keeps Seconds below 60, but the {1:0} format rounds, so 59.7 would show
			// as 60. Clamping it to 59 shows 59 instead.
			if (Seconds > 59)
				Seconds = 59;
			// The timer keeps going negative, and this branch raises _GameOver on every frame it
			// stays at or below zero, which is why revives refill it.
			if (GamePlayTimer <= 0) { // if time is zero its means gameover 
				_GameOver = true;
				Minutes = 0;
				Seconds = 0;
			}
			GamePlayTimerText.text = string.Format ("{0:0} : {1:0}", Minutes, Seconds);// diaplay time text
		}
		// The volume is read from the slider and saved to PlayerPrefs on every frame, not only
		// when it changes.
		Volume = VolumeSlider.value;
		AudioListener.volume = Volume;
		PlayerPrefs.SetFloat ("VOLUME", Volume);//control settings
		// Value 1 turns both accelerometer and steering-wheel steering off, 2 turns the
		// accelerometer on and 3 turns the wheel on, as stored by the three control buttons. An
		// unset or other value leaves the RCC settings as they are.
		switch (PlayerPrefs.GetInt ("Control")) {
		case 1:
			RCC_Settings.Instance.useAccelerometerForSteering = false;
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
			break;
		case 2:
			RCC_Settings.Instance.useAccelerometerForSteering = true;
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
			break;
		case 3:
			RCC_Settings.Instance.useAccelerometerForSteering = false;
			RCC_Settings.Instance.useSteeringWheelForSteering = true;
			break;
		}
		// Fail sequence. For OverTimer seconds the HUD is hidden and the main panel fades out
		// while the game keeps running. After that, time stops, the game-over tweens play and the
		// reward label is set to zero.
		if (_GameOver) { // if game over is ture show ad
			if (OverTimer > 0) {
				OverTimer -= Time.deltaTime;
				CanvasControlsButton.SetActive (false);
				CanvasCustomization.SetActive (false);
				CanvasDashBoard.SetActive (false);
				SeatBelt.SetActive (false);
				MainPanel.PlayReverse ();
			}
			if (OverTimer <= 0) {
				Time.timeScale = 0;
				CanvasControlsButton.SetActive (false);
				CanvasCustomization.SetActive (false);
				CanvasDashBoard.SetActive (false);
				GameOverPanel.PlayForward ();
				GameOverTopContainer.PlayForward ();
				GameOverCenterContainer.PlayForward ();
				GameOverBottomContainer.PlayForward ();
				GameOverFailContainer.PlayForward ();
				RewardLabel.text = "Reward: $ 0";
                // Unless ads are unlocked, one interstitial is tried in the order Heyzap, AdMob,
                // Unity Ads, Vungle. StartApp is called without a readiness check as the last
                // resort, so every branch sets adBool and no further attempt follows.
                if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
				{
					if (adBool == false)
					{
					if (Heyzap.HZInterstitialAd.IsAvailable() == true)
					{
						Heyzap.HZInterstitialAd.Show ();
                        // Fetching right after showing queues the next interstitial for a later
                        // attempt.
                        Heyzap.HZInterstitialAd.Fetch();
                        adBool = true;
                    }
					else if (admob.Admob.Instance().isInterstitialReady())
					{
						admob.Admob.Instance().showInterstitial();
						admob.Admob.Instance().loadInterstitial();

						adBool = true;
					}
					else if (UnityEngine.Advertisements.Advertisement.IsReady () == true)
									{
		                UnityEngine.Advertisements.Advertisement.Show ();
										adBool = true;
					}
					else if (Vungle.isAdvertAvailable("VUNGLE_PLACEMENT_ID"))
					{
						Vungle.playAd("VUNGLE_PLACEMENT_ID");
						Vungle.loadAd("VUNGLE_PLACEMENT_ID");
						adBool = true;
					}
					else
					{
						StartApp.StartAppWrapper.showAd();
						StartApp.StartAppWrapper.loadAd();
						adBool = true;
					}

					}
				}
			}
		}
		// The success sequence mirrors the fail one using CompleteTimer, then stops time and opens
		// the complete tweens. The reward code below then runs on every frame.
		if (_GameComplete) {
			if (CompleteTimer > 0)
			{
				CompleteTimer -= Time.deltaTime;
				CanvasControlsButton.SetActive (false);
				CanvasCustomization.SetActive (false);
				CanvasDashBoard.SetActive (false);
				SeatBelt.SetActive (false);
				MainPanel.PlayReverse ();
			}
			if (CompleteTimer <= 0) {
				Time.timeScale = 0;
				CompletePanel.PlayForward ();
				CompleteTopContainer.PlayForward ();
				CompleteCenterContainer.PlayForward ();
				CompleteBottomContainer.PlayForward ();
				// Here the order is Vungle, AdMob, Unity Ads, Heyzap, with no fallback. If none is
				// ready, adBool stays false and the chain is tried again on every later frame.
				if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1)
				{
					if (adBool == false)
					{
					if (Vungle.isAdvertAvailable("VUNGLE_PLACEMENT_ID"))
					{
						Vungle.playAd("VUNGLE_PLACEMENT_ID");
						Vungle.loadAd("VUNGLE_PLACEMENT_ID");
						adBool = true;
					}
					else if (admob.Admob.Instance().isInterstitialReady())
					{
						admob.Admob.Instance().showInterstitial();
						admob.Admob.Instance().loadInterstitial();

						adBool = true;
					}
					else if (UnityEngine.Advertisements.Advertisement.IsReady () == true)
									{
						UnityEngine.Advertisements.Advertisement.Show ();
										adBool = true;
					}
					else if (Heyzap.HZInterstitialAd.IsAvailable() == true)
					{
						Heyzap.HZInterstitialAd.Show();
                        Heyzap.HZInterstitialAd.Fetch();
                        adBool = true;
					}
				}
}


				// Rewards keyed by scene name. The label, the next level's unlock key and any
				// achievement flag are written every frame, but cash and gold are added only while
				// Once is false. Example: completing scene "33" sets Level34 to 1 and achievement2
				// to true, and adds 4000 cash and 4 gold once.
				if (Application.loadedLevelName == "DemoScene")
				{
					RewardLabel.text = "5864320   USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+5864320);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+51480);
						Debug.Log("Cash in Pocket: "+ PlayerPrefs.GetInt("CASH"));
						Debug.Log("Gold in Wallet: "+ PlayerPrefs.GetInt("GOLD"));
						Once = true;
					}

				}
				// Each numbered scene N from here to 89 unlocks the key "Level" followed by N + 1.
				// Several scenes add cash only and no gold.
				if (Application.loadedLevelName == "21") {
                    PlayerPrefs.SetInt("Level22", 1);
                    achievement1 = true;
					RewardLabel.text = "500  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+500);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+1);
						Once = true;
					}
					
				}
				if (Application.loadedLevelName == "22") {
					PlayerPrefs.SetInt("Level23", 1);
					RewardLabel.text = "1500  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+1500);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+2);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "23") {
					PlayerPrefs.SetInt("Level24", 1);
					RewardLabel.text = "1000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+1000);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+3);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "24") {
					PlayerPrefs.SetInt("Level25", 1);
					RewardLabel.text = "1400  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+1400);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+4);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "25") {
					PlayerPrefs.SetInt("Level26", 1);
					RewardLabel.text = "1800  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+1800);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+3);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "26") {
					PlayerPrefs.SetInt("Level27", 1);
					RewardLabel.text = "1900  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+1900);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+2);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "27") {
					PlayerPrefs.SetInt("Level28", 1);
					RewardLabel.text = "2100  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+2100);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "28") {
					PlayerPrefs.SetInt("Level29", 1);
					RewardLabel.text = "2400  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+2400);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "29") {
					PlayerPrefs.SetInt("Level30", 1);
					RewardLabel.text = "2800  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+2800);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+5);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "30") {
					PlayerPrefs.SetInt("Level31", 1);
					RewardLabel.text = "3000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+3000);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "31") {
					PlayerPrefs.SetInt("Level32", 1);
					RewardLabel.text = "3400  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+3400);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "32") {
					PlayerPrefs.SetInt("Level33", 1);
					RewardLabel.text = "3700  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+3700);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "33") {
					PlayerPrefs.SetInt("Level34", 1);
					achievement2 = true;
					RewardLabel.text = "4000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+4000);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+4);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "34") {
					PlayerPrefs.SetInt("Level35", 1);
					RewardLabel.text = "4500  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+4500);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "35") {
					PlayerPrefs.SetInt("Level36", 1);
					RewardLabel.text = "4800  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+4800);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "36") {
					PlayerPrefs.SetInt("Level37", 1);
					RewardLabel.text = "4900  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+4900);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "37") {
					PlayerPrefs.SetInt("Level38", 1);
					RewardLabel.text = "5000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+5000);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+3);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "38") {
					PlayerPrefs.SetInt("Level39", 1);
					RewardLabel.text = "5100  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+5100);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "39") {
					PlayerPrefs.SetInt("Level40", 1);
					RewardLabel.text = "5300  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+5300);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+10);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "40") {
					PlayerPrefs.SetInt("Level41", 1);
					achievement10 = true;
					RewardLabel.text = "5500  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+5500);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "41") {
					PlayerPrefs.SetInt("Level42", 1);
					RewardLabel.text = "3000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+3000);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+5);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "42") {
					PlayerPrefs.SetInt("Level43", 1);
					RewardLabel.text = "3200  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+3200);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "43") {
					PlayerPrefs.SetInt("Level44", 1);
					RewardLabel.text = "3500  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+3500);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "44") {
					PlayerPrefs.SetInt("Level45", 1);
					RewardLabel.text = "4200  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+4200);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+8);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "45") {
					PlayerPrefs.SetInt("Level46", 1);
					RewardLabel.text = "5000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+5000);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "46") {
					PlayerPrefs.SetInt("Level47", 1);
					RewardLabel.text = "5200  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+5200);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+8);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "47") {
					PlayerPrefs.SetInt("Level48", 1);
					achievement3 = true;
					RewardLabel.text = "4500  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+4500);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "48") {
					PlayerPrefs.SetInt("Level49", 1);
					RewardLabel.text = "5450  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+5450);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "49") {
					PlayerPrefs.SetInt("Level50", 1);
					RewardLabel.text = "5700  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+5700);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+5);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "50") {
					PlayerPrefs.SetInt("Level51", 1);
					RewardLabel.text = "5900  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+5900);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "51") {
					PlayerPrefs.SetInt("Level52", 1);
					RewardLabel.text = "6250  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+6250);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+2);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "52") {
					PlayerPrefs.SetInt("Level53", 1);
					RewardLabel.text = "6500  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+6500);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "53") {
					PlayerPrefs.SetInt("Level54", 1);
					RewardLabel.text = "6900  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+6900);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "54") {
					PlayerPrefs.SetInt("Level55", 1);
					RewardLabel.text = "7000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+7000);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+5);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "55") {
					PlayerPrefs.SetInt("Level56", 1);
					achievement11 = true;
					RewardLabel.text = "36000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+36000);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "56") {
					PlayerPrefs.SetInt("Level57", 1);
					RewardLabel.text = "8000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+8000);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "57") {
					PlayerPrefs.SetInt("Level58", 1);
					RewardLabel.text = "10000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+10000);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "58") {
					PlayerPrefs.SetInt("Level59", 1);
					achievement4 = true;
					RewardLabel.text = "12000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+12000);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+5);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "59") {
					PlayerPrefs.SetInt("Level60", 1);
					RewardLabel.text = "14000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+14000);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "60") {
					PlayerPrefs.SetInt("Level61", 1);
					RewardLabel.text = "16000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+16000);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "61") {
					PlayerPrefs.SetInt("Level62", 1);
					RewardLabel.text = "18000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+18000);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "62") {
					PlayerPrefs.SetInt("Level63", 1);
					RewardLabel.text = "20000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+20000);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+8);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "63") {
					PlayerPrefs.SetInt("Level64", 1);
					RewardLabel.text = "22000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+22000);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "64") {
					PlayerPrefs.SetInt("Level65", 1);
					RewardLabel.text = "24000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+24000);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "65") {
					PlayerPrefs.SetInt("Level66", 1);
					RewardLabel.text = "26000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+26000);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+13);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "66") {
					PlayerPrefs.SetInt("Level67", 1);
					RewardLabel.text = "28000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+28000);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "67") {
					PlayerPrefs.SetInt("Level68", 1);
					RewardLabel.text = "30000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+30000);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "68") {
					PlayerPrefs.SetInt("Level69", 1);
					RewardLabel.text = "32000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+32000);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+5);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "69") {
					PlayerPrefs.SetInt("Level70", 1);
					RewardLabel.text = "34000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+34000);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "70") {
					PlayerPrefs.SetInt("Level71", 1);
					achievement12 = true;
					RewardLabel.text = "36000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+36000);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "71") {
					PlayerPrefs.SetInt("Level72", 1);
					RewardLabel.text = "8000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+8000);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "72") {
					PlayerPrefs.SetInt("Level73", 1);
					RewardLabel.text = "10000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+10000);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+6);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "73") {
					PlayerPrefs.SetInt("Level74", 1);
					RewardLabel.text = "12000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+12000);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+7);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "74") {
					PlayerPrefs.SetInt("Level75", 1);
					RewardLabel.text = "14000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+14000);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "75") {
					PlayerPrefs.SetInt("Level76", 1);
					achievement5 = true;
					RewardLabel.text = "16000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+16000);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+7);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "76") {
					PlayerPrefs.SetInt("Level77", 1);
					RewardLabel.text = "18000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+18000);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+4);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "77") {
					PlayerPrefs.SetInt("Level78", 1);
					RewardLabel.text = "20000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+20000);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "78") {
					PlayerPrefs.SetInt("Level79", 1);
					RewardLabel.text = "22000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+22000);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+5);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "79") {
					PlayerPrefs.SetInt("Level80", 1);
					RewardLabel.text = "24000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+24000);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "80") {
					PlayerPrefs.SetInt("Level81", 1);
					RewardLabel.text = "26000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+26000);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD")+3);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "81") {
					PlayerPrefs.SetInt("Level82", 1);
					RewardLabel.text = "28000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+28000);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "82") {
					PlayerPrefs.SetInt("Level83", 1);
					RewardLabel.text = "30000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+30000);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "83") {
					PlayerPrefs.SetInt("Level84", 1);
					RewardLabel.text = "32000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+32000);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "84") {
					PlayerPrefs.SetInt("Level85", 1);
					RewardLabel.text = "34000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+34000);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "85") {
					PlayerPrefs.SetInt("Level86", 1);
					RewardLabel.text = "36000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+36000);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "86") {
					PlayerPrefs.SetInt("Level87", 1);
					RewardLabel.text = "28000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+28000);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "87") {
					PlayerPrefs.SetInt("Level88", 1);
					RewardLabel.text = "30000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+30000);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "88") {
					PlayerPrefs.SetInt("Level89", 1);
					RewardLabel.text = "32000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+32000);
						Once = true;
					}
				}
				if (Application.loadedLevelName == "89") {
					PlayerPrefs.SetInt("Level90", 1);
					RewardLabel.text = "34000  USD";
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+34000);
						Once = true;
					}
				}
				// The last scene in the table sets two achievement flags and unlocks no further
				// level.
				if (Application.loadedLevelName == "90") {
					RewardLabel.text = "36000  USD";
					achievement6 = true;
					achievement13 = true;
					if (Once == false) {
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH")+36000);
						Once = true;
					}
				}
				
			}
		}
		// Applied every frame, so this overrides anything else that toggles these objects. The two
		// checks are exclusive because GearToggle is a bool.
		if(GearToggle == true)
		{
			ForwarGear.SetActive(true);
			ReverseGear.SetActive(false);
			Gas.SetActive(true);
			Brake.SetActive(false);
			CameraTargetForward.SetActive(true);
			CameraTargetReverse.SetActive(false);
			SmoothFollowCSharp._GearChange = true;
		}
		if(GearToggle == false)
		{
			ForwarGear.SetActive(false);
			ReverseGear.SetActive(true);
			Gas.SetActive(false);
			Brake.SetActive(true);
			CameraTargetForward.SetActive(false);
			CameraTargetReverse.SetActive(true);
			SmoothFollowCSharp._GearChange = false;
		}
	}
	/// <summary>
	/// Cycles the cameras from 1 to 2 to 3 and back to 1, showing touch controls only with the
	/// first. If none of the three is active in the hierarchy, nothing changes.
	/// </summary>
	public void CameraSwitch ()
	{
		if (Camera1.activeInHierarchy == true) {
			Camera2.SetActive (true);
			Camera1.SetActive (false);
			TouchControlsManager.SetActive (false);
		} else if (Camera2.activeInHierarchy == true) {
			Camera2.SetActive (false);
			Camera3.SetActive (true);
			Camera1.SetActive (false);
			TouchControlsManager.SetActive (false);
		} else if (Camera3.activeInHierarchy == true) {
			Camera2.SetActive (false);
			Camera3.SetActive (false);
			Camera1.SetActive (true);
			TouchControlsManager.SetActive (true);
		}
	}
	/// <summary>
	/// Only stores the choice. Update reads "Control" every frame and applies it to RCC_Settings.
	/// </summary>
	public void ButtonsControl()
	{
		PlayerPrefs.SetInt ("Control", 1);
	}
	public void TiltControl()
	{
		PlayerPrefs.SetInt ("Control", 2);
	}
	public void SteerControl()
	{
		PlayerPrefs.SetInt ("Control", 3);
	}
	/// <summary>
	/// 0, 3 and 5 are positions in the project's quality level list, so what they select depends on
	/// the project's Quality settings.
	/// </summary>
	public void LowQuality()
	{
		QualitySettings.SetQualityLevel (0);
	}
	public void MediumQuality()
	{
		QualitySettings.SetQualityLevel (3);
	}
	public void HighQuality()
	{
		QualitySettings.SetQualityLevel (5);
	}
	/// <summary>
	/// Stops time, then, unless ads are unlocked, tries one interstitial on every pause in the
	/// order Vungle, AdMob, Unity Ads, Heyzap. Only the top and bottom pause containers open;
	/// OptionsPauseButton opens the others.
	/// </summary>
	public void GamePausedButton ()
	{
		Time.timeScale = 0;
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
		{
			if (Vungle.isAdvertAvailable("VUNGLE_PLACEMENT_ID"))
			{
				Vungle.playAd("VUNGLE_PLACEMENT_ID");
				Vungle.loadAd("VUNGLE_PLACEMENT_ID");
			}
			else if (admob.Admob.Instance().isInterstitialReady())
			{
				admob.Admob.Instance().showInterstitial();
				admob.Admob.Instance().loadInterstitial();
			}
			else if (UnityEngine.Advertisements.Advertisement.IsReady () == true)
							{
				UnityEngine.Advertisements.Advertisement.Show ();
							}
			else if (Heyzap.HZInterstitialAd.IsAvailable() == true)
			{
				Heyzap.HZInterstitialAd.Show();
                Heyzap.HZInterstitialAd.Fetch();
			}
		}
		MainPanel.PlayReverse ();
		PausedText.text = "Game Paused";
		CanvasDashBoard.SetActive (false);
		CanvasControlsButton.SetActive (false);
		CanvasCustomization.SetActive (false);
		PausePanel.PlayForward ();
		PauseTopContainer.PlayForward ();
		PauseBottomContainer.PlayForward ();
		TouchControlsManager.SetActive (false);
	}
	/// <summary>
	/// Undoes GamePausedButton: restores time, the HUD and the touch controls, and reverses the top
	/// and bottom pause containers.
	/// </summary>
	public void GameResumeButton ()
	{
		Time.timeScale = 1;
		MainPanel.PlayForward ();
		CanvasDashBoard.SetActive (true);
		CanvasControlsButton.SetActive (true);
		CanvasCustomization.SetActive (false);
		PausePanel.PlayReverse ();
		PauseTopContainer.PlayReverse ();
		PauseBottomContainer.PlayReverse ();
		TouchControlsManager.SetActive (true);
	}
	/// <summary>
	/// Reloading creates a fresh instance, so Awake and Start run again and reset the flags, timers
	/// and Once.
	/// </summary>
	public void GameRestartButton ()
	{
		 Application.LoadLevel (Application.loadedLevel);
	}
	/// <summary>
	/// Depends on build order: the next level must have the next scene index.
	/// </summary>
	public void NextLevelButton ()
	{
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	/// <summary>
	/// Sets Levels.LevelToLoad to 0 before loading scene index 71.
	/// </summary>
	public void MainMenuButton ()
	{
		Levels.LevelToLoad = 0;
		Application.LoadLevel (71);
	}
	/// <summary>
	/// Switches the pause view to options by opening the left, right and center containers and
	/// closing the bottom one. SaveOptionsPauseButton reverses exactly these four.
	/// </summary>
	public void OptionsPauseButton ()
	{
		PausedText.text = "Options";
		CanvasDashBoard.SetActive (false);
		CanvasControlsButton.SetActive (false);
		CanvasCustomization.SetActive (true);
		PauseRightContainer.PlayForward ();
		PauseLeftContainer.PlayForward ();
		PauseCenterContainer.PlayForward ();
		PauseBottomContainer.PlayReverse ();
	}
	public void SaveOptionsPauseButton ()
	{
		PausedText.text = "Game Paused";
		CanvasDashBoard.SetActive (false);
		CanvasControlsButton.SetActive (false);
		CanvasCustomization.SetActive (false);
		PauseRightContainer.PlayReverse ();
		PauseLeftContainer.PlayReverse ();
		PauseCenterContainer.PlayReverse ();
		PauseBottomContainer.PlayForward ();
	}
	/// <summary>
	/// Counterpart of Awake. It re-enables the controller, gives the player control, starts the
	/// engine and unpauses audio, then shows the HUD and seat belt and hides the start button.
	/// </summary>
	public void GameEngineStartButton ()
	{
		PlayerCar.GetComponent<RCC_CarControllerV3> ().enabled = true;
		PlayerCar.GetComponent<RCC_CarControllerV3> ().canControl = true;//if use car to start game
		PlayerCar.GetComponent<RCC_CarControllerV3> ().StartEngine ();
		AudioListener.pause = false;
		CanvasControlsButton.SetActive (true);
		CanvasDashBoard.SetActive (true);
		EngineStartButton.SetActive (false);
		SeatBelt.SetActive(true);
	}
	/// <summary>
	/// Rewarded-video revive with three sources. When Heyzap reports an incentivized ad, this
	/// method only installs a display listener, which shows the ad when it sees the "available"
	/// state and revives on a completed result. Otherwise a ready AdMob video is shown, and
	/// onRewardedEvent does the revive. If neither is ready, ShowAD falls back to Unity Ads.
	/// </summary>
	public void ViewVideoAd()
	{
        if (Heyzap.HZIncentivizedAd.isAvailable() == true) {
			Heyzap.HZIncentivizedAd.AdDisplayListener listener = delegate(string state, string tag) {
				
				// heyzaponce is never cleared in this class, so within one scene load the listener
				// shows at most one ad itself.
				if (state.Equals("available") && heyzaponce == false) {
					Heyzap.HZIncentivizedAd.show();
					heyzaponce = true;
				}
				if (state.Equals("fetch_failed")) {}
				// A completed result revives exactly like the other paths, including the timer
				// refill.
				if (state.Equals("incentivized_result_complete")) {
					Time.timeScale = 1;
					VehicleScript.Counter = 0;
					if (GamePlayTimer <= 0) GamePlayTimer = LevelTime;
					_GameOver = false;
					CanvasControlsButton.SetActive (true);
					CanvasCustomization.SetActive (false);
					CanvasDashBoard.SetActive (true);
					MainPanel.PlayForward ();
					GameOverPanel.PlayReverse ();
					GameOverTopContainer.PlayReverse ();
					GameOverCenterContainer.PlayReverse ();
					GameOverBottomContainer.PlayReverse ();
					GameOverFailContainer.PlayReverse ();
				}
			};
			Heyzap.HZIncentivizedAd.setDisplayListener (listener);
		
		}
        else if (admob.Admob.Instance().isRewardedVideoReady())
        {
            
                // The next video is requested right after this one is shown, keeping one loaded
                // for a later revive.
                admob.Admob.Instance().showRewardedVideo();
                admob.Admob.Instance().loadRewardedVideo("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");

        }
        else
        {
			ShowAD ();
		}
	
		// Runs on every branch and asks Heyzap to fetch another incentivized ad.
		Heyzap.HZIncentivizedAd.fetch();
	}
	/// <summary>
	/// Shows a Unity Ads placement with a result callback. The zone defaults to
	/// "rewardedVideoZone".
	/// </summary>
	public void ShowAD(string zone = "rewardedVideoZone")
	{
		UnityEngine.Advertisements.ShowOptions options = new UnityEngine.Advertisements.ShowOptions();
		options.resultCallback = AdCallbackhanler;
		UnityEngine.Advertisements.Advertisement.Show(zone, options);
	}
	/// <summary>
	/// Only a finished view revives. Skipped and failed results just log, so the game-over panel
	/// stays up with time stopped.
	/// </summary>
	void AdCallbackhanler(UnityEngine.Advertisements.ShowResult result)
	{
		switch (result)
		{
		case UnityEngine.Advertisements.ShowResult.Finished:
			Time.timeScale = 1;
			VehicleScript.Counter = 0;
			if (GamePlayTimer <= 0) GamePlayTimer = LevelTime;
			_GameOver = false;
			CanvasControlsButton.SetActive (true);
			CanvasCustomization.SetActive (false);
			CanvasDashBoard.SetActive (true);
			MainPanel.PlayForward ();
			GameOverPanel.PlayReverse ();
			GameOverTopContainer.PlayReverse ();
			GameOverCenterContainer.PlayReverse ();
			GameOverBottomContainer.PlayReverse ();
			GameOverFailContainer.PlayReverse ();
			break;
		case UnityEngine.Advertisements.ShowResult.Skipped:
			Debug.Log("Ad Skipped");
			break;
		case UnityEngine.Advertisements.ShowResult.Failed:
			Debug.Log("Ad failed");
			break;
		}
	}
	/// <summary>
	/// Spends one gold to revive. The time scale is set to 1 whether or not the check passes;
	/// everything else happens only when GOLD is at least 1. Example: 3 gold becomes 2, the HUD
	/// returns and an expired timer is refilled from LevelTime.
	/// </summary>
	public void ResumeMissionGold ()
	{
		 Time.timeScale = 1f;
		if (PlayerPrefs.GetInt ("GOLD") >= 1) { // if you have low gold you will not get this option
			PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 1);
			CanvasControlsButton.SetActive (true);
			CanvasCustomization.SetActive (false);
			CanvasDashBoard.SetActive (true);
			MainPanel.PlayForward ();
			GameOverPanel.PlayReverse ();
			GameOverTopContainer.PlayReverse ();
			GameOverCenterContainer.PlayReverse ();
			GameOverBottomContainer.PlayReverse ();
			GameOverFailContainer.PlayReverse ();
			VehicleScript.Counter = 0;
			if (GamePlayTimer <= 0) GamePlayTimer = LevelTime;
			_GameOver = false;
		}
	}
	/// <summary>
	/// Application.Quit has no effect when running in the editor.
	/// </summary>
	public void YesButton ()
	{
		Application.Quit ();
	}
	public void NoButton ()
	{
		// Cancelling quit brings the HUD back and lets time run again.
		Time.timeScale = 1;
		MainPanel.PlayForward ();
		QuitPanel.PlayReverse ();
		QuitLeftPanel.PlayReverse ();
		CanvasControlsButton.SetActive (true);
		CanvasDashBoard.SetActive (true);
	}
	public void SeatBeltButton()
	{
		SeatBelt.SetActive(false);
	}
	/// <summary>
	/// Spends eight gold to skip the mission. It clears the failure like the gold revive but keeps
	/// the HUD hidden and shows ParkingSprite, whose button then sets _GameComplete.
	/// VehicleScript.Counter is not reset on this path, and with fewer than 8 gold only the time
	/// scale changes.
	/// </summary>
	public void SkipMissionButton ()
	{
		Time.timeScale = 1f;
		if (PlayerPrefs.GetInt ("GOLD") >= 8) {
			PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 8);
			ParkingSprite.SetActive(true);
			CanvasControlsButton.SetActive (false);
			CanvasCustomization.SetActive (false);
			CanvasDashBoard.SetActive (false);
			MainPanel.PlayForward ();
			GameOverPanel.PlayReverse ();
			GameOverTopContainer.PlayReverse ();
			GameOverCenterContainer.PlayReverse ();
			GameOverBottomContainer.PlayReverse ();
			GameOverFailContainer.PlayReverse ();
			if (GamePlayTimer <= 0) GamePlayTimer = LevelTime;
			_GameOver = false;
		}
	}
	/// <summary>
	/// Both parking handlers set the same flag, and Update then runs the success sequence.
	/// </summary>
	public void ParkingButton()
	{
		_GameComplete = true;
	}
	public void ParkingSpriteButton()
	{
		_GameComplete = true;
	}
	/// <summary>
	/// Only flips the flag. Update applies the gear, pedal and camera changes on the next frame.
	/// </summary>
	public void Gear ()
	{
		GearToggle = !GearToggle;
	}
    /// <summary>
    /// Opens a fixed URL through Application.OpenURL.
    /// </summary>
    public void VideoAdPanelButton()
    {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.drivinggame");
    }
}
