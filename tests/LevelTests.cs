/*
 * Runs a level scene through a whole round. Load sets the static selected car, loads a scene index
 * and steps one frame. Each test then presses General's buttons, or raises the static _GameOver
 * flag, and advances simulated time with Engine.Run or Engine.Step. Much of the state is static
 * and shared between tests: General._GameOver, SmoothFollowCSharp._Steering, PlayerPrefs keys such
 * as GOLD, CASH and ADSUNLOCK, and the ad networks' show counters. Lose, Revived, Hit and Shows
 * bundle the steps that recur: ending the round, checking that a revive took, sending a collision
 * and reading which network's interstitial played.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Ad = UnityEngine.Advertisements.Advertisement;
using Heyzap;
using StartApp;

public class LevelTests : Host
{
	/// <summary>
	/// Resets the static flags that an earlier test may have left set; without this a test could
	/// start already lost or with pinch zoom switched off.
	/// </summary>
	public LevelTests() { General._GameOver = General._GameComplete = false; SmoothFollowCSharp._Steering = true; }

	/// <summary>
	/// The car choice is static and must be set before the load so the new scene's General
	/// activates that car. The single Step lets start-up run before Find looks for the new General.
	/// The defaults are level 21 and car 3.
	/// </summary>
	static General Load(int level = 21, int car = 3)
	{
		HomeScript.SelectedCar = car;
		Application.LoadLevel(level);
		Engine.Step();
		return Find<General>();
	}

	static float Alpha(Component tween) => tween.GetComponent<UIPanel>().alpha;
	/// <summary>
	/// Raises the loss flag and runs 3.2 seconds, past the delay after which the fail panel and its
	/// interstitial appear, so callers see the finished fail screen.
	/// </summary>
	static void Lose() { General._GameOver = true; Engine.Run(3.2f); }
	/// <summary>
	/// Delivers a collision with a fresh obstacle carrying the given tag, the way the physics
	/// engine would call OnCollisionEnter.
	/// </summary>
	static void Hit(Component target, string tag) => target.SendMessage("OnCollisionEnter", new Collision(Scenes.Add<BoxCollider>("Obstacle", tag)));
	/// <summary>
	/// Passes when the two vectors lie within 0.1 units; on failure the message shows both.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual) => Assert.True((expected - actual).magnitude < 0.1f, expected + " != " + actual);

	/// <summary>
	/// Loads an interstitial in every network except Unity Ads, so which counter in Shows moves
	/// reveals the order in which General picks a network.
	/// </summary>
	static void AllAdsReady()
	{
		HZInterstitialAd.Fetch();
		admob.Admob.Instance().loadInterstitial();
		Vungle.loadAd("VUNGLE_PLACEMENT_ID");
		StartAppWrapper.loadAd();
	}

	/// <summary>Interstitials shown: Heyzap, AdMob, Unity, Vungle, StartApp.</summary>
	static int[] Shows() => new[] { HZInterstitialAd.Shows, admob.Admob.Instance().InterstitialShows, Ad.Shown.Count, Vungle.Played.Count, StartAppWrapper.Shows };

	/// <summary>
	/// A revive has taken when time runs again, the loss flag is cleared and the crash counter is
	/// zero. After 1.1 seconds of tweens the fail panel must be hidden and the play panel and
	/// dashboard back.
	/// </summary>
	static void Revived(General g)
	{
		Assert.Equal(1, Time.timeScale);
		Assert.False(General._GameOver);
		Assert.Equal(0, VehicleScript.Counter);
		Engine.Run(1.1f);
		Assert.Equal(0, Alpha(g.GameOverPanel));
		Assert.Equal(1, Alpha(g.MainPanel));
		Assert.True(g.CanvasDashBoard.activeSelf);
	}

	[Fact]
	public void LevelStartHoldsTheSelectedCarAndTakesTheScenesTime()
	{
		var g = Load();
		Engine.Run(1.1f);
		// Of the twelve cars only car 3 is active, and it is the same object as PlayerCar.
		Assert.Equal(new[] { 3 }, Enumerable.Range(0, 12).Where(i => g.Cars[i].activeSelf));
		Assert.Same(g.Cars[3], g.PlayerCar);
		var car = g.PlayerCar.GetComponent<RCC_CarControllerV3>();
		// Until the engine-start button is pressed the car is inert and audio stays paused.
		Assert.False(car.enabled || car.canControl || car.engineRunning);
		Assert.True(AudioListener.pause);
		Assert.Equal(1, Alpha(g.MainPanel));
		Assert.All(new[] { g.PausePanel, g.CompletePanel, g.GameOverPanel, g.QuitPanel }, p => Assert.Equal(0, Alpha(p)));
		Assert.True(g.EngineStartButton.activeSelf && g.Camera1.activeSelf);
		Assert.False(g.SeatBelt.activeSelf || g.ParkingSprite.activeSelf || g.Camera2.activeSelf || g.Camera3.activeSelf);
		// Level 21 starts at 1000 seconds and 1.1 have passed. The loop then checks the times
		// other scenes take at load: 600, 120 and 30 seconds.
		Assert.Equal(1000 - 1.1f, g.GamePlayTimer, 0);

		foreach (var (level, time) in new[] { (20, 600), (41, 120), (55, 30) })
			Assert.Equal(time, Load(level).GamePlayTimer, 0);
	}

	[Fact]
	public void ASceneGeneralDoesNotListKeepsTheInspectorsTimer()
	{
		// Level 5 has no entry of its own, so the 180 seconds set on the component stay in force.
		Assert.Equal(180, Load(5).GamePlayTimer, 0);
	}

	[Fact]
	public void EngineStartPowersTheCarAndShowsTheHud()
	{
		var g = Load();
		g.GameEngineStartButton();
		var car = g.PlayerCar.GetComponent<RCC_CarControllerV3>();
		Assert.True(car.enabled && car.canControl && car.engineRunning);
		Assert.False(AudioListener.pause || g.EngineStartButton.activeSelf);
		Assert.True(g.CanvasDashBoard.activeSelf && g.CanvasControlsButton.activeSelf && g.SeatBelt.activeSelf);
		// The seat-belt prompt that the engine start shows is dismissed by its own button.
		g.SeatBeltButton();
		Assert.False(g.SeatBelt.activeSelf);
	}

	[Fact]
	public void TimerCountsDownAndLosesAtZero()
	{
		// Level 55 has 30 seconds. Ten steps leave 0 : 20 with play going on; twenty more reach 0
		// : 0 and set the loss.
		var g = Load(55);
		Engine.Step(10);
		Assert.Equal("0 : 20", g.GamePlayTimerText.text);
		Assert.False(General._GameOver);
		Engine.Step(20);
		Assert.True(General._GameOver);
		Assert.Equal("0 : 0", g.GamePlayTimerText.text);
		// A revive once the time has run out gives the scene's time back.
		Engine.Run(2.1f);
		// The extra 2.1 seconds let the fail screen come up before the gold revive is paid.
		PlayerPrefs.SetInt("GOLD", 1);
		g.ResumeMissionGold();
		Revived(g);
		// The scene's 30 seconds come back, and Revived's 1.1-second run has already used one, so
		// the label reads 0 : 29.
		Assert.Equal("0 : 29", g.GamePlayTimerText.text);
	}

	[Fact]
	public void LostShowsTheFailPanelTwoSecondsLaterWithOneInterstitial()
	{
		var g = Load();
		g.GameEngineStartButton();
		AllAdsReady();
		// The flag is set directly, not through Lose, so the delay can be observed. At 1.9 seconds
		// time still runs and the HUD is already gone. By 3.2 seconds time is frozen, the fail
		// panel is full and the reward is zero.
		General._GameOver = true;
		Engine.Run(1.9f);
		Assert.Equal(1, Time.timeScale);
		Assert.False(g.CanvasDashBoard.activeSelf || g.SeatBelt.activeSelf);
		Assert.Equal(0, Alpha(g.GameOverPanel));
		Engine.Run(1.3f);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, Alpha(g.GameOverPanel));
		Assert.Equal(0, Alpha(g.MainPanel));
		Assert.Equal("Reward: $ 0", g.RewardLabel.text);
		// Only one interstitial appears, from Heyzap, the first entry in Shows, even though every
		// network had one loaded.
		Assert.Equal(new[] { 1, 0, 0, 0, 0 }, Shows());
	}

	[Fact]
	public void FailOrderFallsBackToStartAppAndSuccessOrderThenShowsNothing()
	{
		// Unity Ads has no fill and only StartApp is loaded, so the loss falls through to
		// StartApp.
		Ad.NoFill = true;
		var g = Load();
		StartAppWrapper.loadAd();
		Lose();
		Assert.Equal(new[] { 0, 0, 0, 0, 1 }, Shows());
		Assert.True(StartAppWrapper.isAdLoaded());

		// After the restart, Find reaches the new scene's General. Winning there shows no further
		// interstitial, although StartApp still reports a loaded ad.
		g.GameRestartButton();
		Engine.Step();
		Find<General>().ParkingButton();
		Engine.Run(3.5f);
		Assert.Equal(1, Alpha(Find<General>().CompletePanel));
		Assert.Equal(new[] { 0, 0, 0, 0, 1 }, Shows());
	}

	[Fact]
	public void OneInterstitialPerLoadAndNoneWithAdsOff()
	{
		// A loss, a gold revive and a win on one load together show only the loss's Heyzap
		// interstitial.
		var g = Load();
		AllAdsReady();
		Lose();
		PlayerPrefs.SetInt("GOLD", 1);
		g.ResumeMissionGold();
		g.ParkingButton();
		Engine.Run(3.5f);
		Assert.Equal(1, Alpha(g.CompletePanel));
		Assert.Equal(new[] { 1, 0, 0, 0, 0 }, Shows());

		// With ADSUNLOCK set, neither the loss nor the pause on the next load adds a show.
		PlayerPrefs.SetInt("ADSUNLOCK", 1);
		g.GameRestartButton();
		Engine.Step();
		Lose();
		Find<General>().GamePausedButton();
		Assert.Equal(new[] { 1, 0, 0, 0, 0 }, Shows());
	}

	[Fact]
	public void RevivesByGoldOrVideoAndSkipShowsTheParkingSprite()
	{
		var g = Load();
		g.GameEngineStartButton();
		Lose();
		PlayerPrefs.SetInt("GOLD", 1);
		// A nonzero crash count lets Revived prove that the revive resets it.
		VehicleScript.Counter = 2;
		g.ResumeMissionGold();
		// The revive costs one gold: the balance goes from 1 to 0.
		Assert.Equal(0, PlayerPrefs.GetInt("GOLD"));
		Revived(g);

		// Once a Heyzap rewarded video is fetched, it is the one the video revive plays.
		HZIncentivizedAd.fetch();
		Lose();
		g.ViewVideoAd();
		Assert.Equal(1, HZIncentivizedAd.Shows);
		Revived(g);

		HeyzapAds.NoFill = admob.Admob.NoFill = true;
		HZIncentivizedAd.fetch();
		Lose();
		g.ViewVideoAd(); // AdMob's video, loaded at Start
		Assert.Equal(1, admob.Admob.Instance().RewardedShows);
		Revived(g);

		// The no-fill flags are still set and AdMob's loaded video is spent, so this third video
		// revive plays Unity Ads' rewardedVideoZone.
		Lose();
		g.ViewVideoAd();
		Assert.Equal("rewardedVideoZone", Ad.Shown.Last());
		Revived(g);

		// A skipped video leaves the round lost.
		Ad.SkipNext = true;
		Lose();
		g.ViewVideoAd();
		Assert.True(General._GameOver);

		// Skipping the mission costs 8 gold, so 8 becomes 0. The parking sprite appears with the
		// round no longer lost, and pressing it wins the level.
		PlayerPrefs.SetInt("GOLD", 8);
		g.SkipMissionButton();
		Assert.Equal(0, PlayerPrefs.GetInt("GOLD"));
		Assert.True(g.ParkingSprite.activeSelf);
		Assert.False(General._GameOver || g.CanvasDashBoard.activeSelf);
		g.ParkingSpriteButton();
		Engine.Run(3.5f);
		Assert.Equal(1, Alpha(g.CompletePanel));
	}

	[Fact]
	public void TooLittleGoldChangesNothingButTime()
	{
		// With no gold the resume does nothing, and with 7 gold the skip does nothing either. Time
		// keeps running, so one more step finishes the fail panel's fade.
		var g = Load();
		Lose();
		g.ResumeMissionGold();
		PlayerPrefs.SetInt("GOLD", 7);
		g.SkipMissionButton();
		Assert.Equal(1, Time.timeScale);
		Assert.True(General._GameOver);
		Assert.Equal(7, PlayerPrefs.GetInt("GOLD"));
		Assert.False(g.ParkingSprite.activeSelf || g.CanvasDashBoard.activeSelf);
		Engine.Step();
		Assert.Equal(1, Alpha(g.GameOverPanel));
	}

	[Fact]
	public void WonPaysTheLevelsRewardOnceAndUnlocksTheNext()
	{
		// Cleared first so the assertion shows that this win set it.
		General.achievement2 = false;
		var g = Load(33);
		AllAdsReady();
		g.ParkingButton();
		// A win has the same delay as a loss: time still runs at 1.9 seconds and is frozen by 3.2.
		Engine.Run(1.9f);
		Assert.Equal(1, Time.timeScale);
		Engine.Run(1.3f);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, Alpha(g.CompletePanel));
		Assert.Equal("4000  USD", g.RewardLabel.text);
		// The payout and unlock land a second after the panel: 4000 cash, 4 gold and Level34 set
		// to 1.
		Engine.Run(1);
		Assert.Equal(4000, PlayerPrefs.GetInt("CASH"));
		Assert.Equal(4, PlayerPrefs.GetInt("GOLD"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level34"));
		Assert.True(General.achievement2);
		// The win's interstitial comes from Vungle, the fourth entry in Shows.
		Assert.Equal(new[] { 0, 0, 0, 1, 0 }, Shows());
	}

	[Fact]
	public void InPlayButtonsPauseSwitchAndLeave()
	{
		var g = Load();
		Engine.Run(1.1f);
		// Only AdMob has an interstitial ready, so pausing shows it.
		admob.Admob.Instance().loadInterstitial();
		g.GamePausedButton();
		Engine.Run(1.1f);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, Alpha(g.PausePanel));
		Assert.Equal(1, admob.Admob.Instance().InterstitialShows);
		Assert.False(g.TouchControlsManager.activeSelf);
		// Options swaps the pause title and opens the customisation canvas; saving restores both.
		g.OptionsPauseButton();
		Assert.Equal("Options", g.PausedText.text);
		Assert.True(g.CanvasCustomization.activeSelf);
		g.SaveOptionsPauseButton();
		Assert.Equal("Game Paused", g.PausedText.text);
		Assert.False(g.CanvasCustomization.activeSelf);
		g.GameResumeButton();
		Engine.Run(1.1f);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, Alpha(g.PausePanel));
		Assert.True(g.TouchControlsManager.activeSelf);

		// No keeps play going with the HUD shown; Yes records exactly one quit request.
		g.NoButton();
		Assert.Equal(1, Time.timeScale);
		Assert.True(g.CanvasDashBoard.activeSelf && g.CanvasControlsButton.activeSelf);
		g.YesButton();
		Assert.Equal(1, Application.QuitRequests);

		// CameraSwitch cycles 1 to 2 to 3 and back to 1, with exactly one camera on; touch
		// controls show only with Camera1.
		foreach (var (on, touch) in new[] { (g.Camera2, false), (g.Camera3, false), (g.Camera1, true) })
		{
			g.CameraSwitch();
			Assert.Equal(new[] { on }, new[] { g.Camera1, g.Camera2, g.Camera3 }.Where(c => c.activeSelf));
			Assert.Equal(touch, g.TouchControlsManager.activeSelf);
		}
		var steering = RCC_Settings.Instance;
		// Each steering choice takes effect a frame later; buttons mode clears both settings
		// flags.
		g.TiltControl(); Engine.Step();
		Assert.True(steering.useAccelerometerForSteering && !steering.useSteeringWheelForSteering);
		g.SteerControl(); Engine.Step();
		Assert.True(!steering.useAccelerometerForSteering && steering.useSteeringWheelForSteering);
		g.ButtonsControl(); Engine.Step();
		Assert.False(steering.useAccelerometerForSteering || steering.useSteeringWheelForSteering);
		// In the level, medium is quality index 3, high is 5 and low is 0.
		g.MediumQuality(); Assert.Equal(3, QualitySettings.GetQualityLevel());
		g.HighQuality(); Assert.Equal(5, QualitySettings.GetQualityLevel());
		g.LowQuality(); Assert.Equal(0, QualitySettings.GetQualityLevel());
		g.Gear(); Engine.Step();
		Assert.True(g.ReverseGear.activeSelf && g.Brake.activeSelf);
		Assert.False(g.ForwarGear.activeSelf || g.Gas.activeSelf);
		// The video-ad panel button opens exactly one URL.
		g.VideoAdPanelButton();
		Assert.Single(Application.OpenedURLs);

		// Restart reloads 21 with a new General and Next loads 22. Main Menu loads the menu's
		// scene and sets Levels.LevelToLoad back to 0.
		g.GameRestartButton();
		Assert.Equal(21, Application.loadedLevel);
		Assert.NotSame(g, Find<General>());
		Find<General>().NextLevelButton();
		Assert.Equal(22, Application.loadedLevel);
		PlayerPrefs.SetInt("SELECT", 1);
		Levels.LevelToLoad = 30;
		Find<General>().MainMenuButton();
		Assert.Equal(Scenes.MenuFromLevel, Application.loadedLevel);
		Assert.Equal(0, Levels.LevelToLoad);
	}

	[Fact]
	public void GearToggleSwapsTheCameraTargetAndFollowDirection()
	{
		var g = Load();
		var follow = g.Camera1.GetComponent<SmoothFollowCSharp>();
		g.CameraTargetReverse.transform.position = new Vector3(0, 0, -20);
		// The first toggle points the follow camera at the reverse target with _GearChange false
		// and hides the forward target; the second toggle switches back with _GearChange true.
		g.Gear();
		Engine.Step();
		Assert.False(SmoothFollowCSharp._GearChange);
		Assert.Same(g.CameraTargetReverse.transform, follow.target);
		Assert.False(g.CameraTargetForward.activeSelf);
		g.Gear();
		Engine.Step();
		Assert.True(SmoothFollowCSharp._GearChange);
		Assert.Same(g.CameraTargetForward.transform, follow.target);
	}

	[Fact]
	public void AdHoldersMatchTheFullyShownPanelOnceAdsHaveLoaded()
	{
		var g = Load();
		Engine.Run(1);
		Assert.False(g.NativeGamePlay.activeSelf);
		// These static flags mark ads as loaded. The finally resets them so later tests never
		// start with ads ready.
		AppInstallAD.adLoaded = LanteVexADS.adsAreReady = true;
		try
		{
			Engine.Step();
			// The in-play holder appears one frame after the flags are set.
			Assert.True(g.NativeGamePlay.activeSelf);
			g.GamePausedButton();
			Engine.Run(1.1f);
			// Each screen's holders show only once that panel is fully up: the pause holders after
			// the tween, the fail holders after Lose, and the complete holders after the win.
			Assert.True(g.NativePaused.activeSelf && g.WebPaused.activeSelf);
			Assert.False(g.NativeGamePlay.activeSelf);
			g.GameResumeButton();
			Engine.Run(1.1f);
			Assert.True(g.NativeGamePlay.activeSelf);
			Assert.False(g.NativePaused.activeSelf || g.WebPaused.activeSelf);
			Lose();
			Assert.True(g.NativeOver.activeSelf && g.WebOver.activeSelf);
			PlayerPrefs.SetInt("GOLD", 1);
			g.ResumeMissionGold();
			g.ParkingButton();
			Engine.Run(3.5f);
			Assert.True(g.NativeComplete.activeSelf && g.WebComplete.activeSelf && g.VideoComplete.activeSelf);
			Assert.False(g.NativeOver.activeSelf || g.WebOver.activeSelf);
		}
		finally { AppInstallAD.adLoaded = LanteVexADS.adsAreReady = false; }
	}

	[Fact]
	public void CrashesLoseTheLevel()
	{
		var g = Load();
		// Of three hits tagged Car, Untagged and VLC, the count label reads " 2" and the limit
		// label "3", and the round goes on. A RoadBlock hit loses at once.
		var counter = g.PlayerCar.GetComponent<VehicleScript>();
		Hit(counter, "Car");
		Hit(counter, "Untagged");
		Hit(counter, "VLC");
		Engine.Step();
		Assert.Equal(" 2", counter.CounterLabel.text);
		Assert.Equal("3", counter.CounterCollisionLabel.text);
		Assert.False(General._GameOver);
		Hit(counter, "RoadBlock");
		Assert.True(General._GameOver);
		Engine.Run(3.5f);
		Assert.Equal(1, Alpha(g.GameOverPanel));

		HealthScript health = null;
		CollisionCounterScript boxes = null;
		TrainingVehicleHealthScript training = null;
		// A second scene holds the three other damage scripts, each on its own Car-tagged object.
		Engine.BuildScene(() =>
		{
			health = Scenes.Add<HealthScript>("Car");
			boxes = Scenes.Fill(Scenes.Add<CollisionCounterScript>("Car"));
			training = Scenes.Fill(Scenes.Add<TrainingVehicleHealthScript>("Car"));
		});
		General._GameOver = false;
		// HealthScript ignores an Untagged hit and loses on the first Box.
		Hit(health, "Untagged");
		Assert.False(General._GameOver);
		Hit(health, "Box");
		Assert.True(General._GameOver);

		General._GameOver = false;
		// Box, Car, Box do not lose, but the next Box does, a frame later, with " 3" shown; only
		// Box hits are counted here.
		foreach (var tag in new[] { "Box", "Car", "Box" }) Hit(boxes, tag);
		Assert.False(General._GameOver);
		Hit(boxes, "Box");
		Engine.Step();
		Assert.True(General._GameOver);
		Assert.Equal(" 3", boxes.CounterLabel.text);

		General._GameOver = false;
		// The training script survives Car and Box hits and loses on a RoadBlock.
		foreach (var tag in new[] { "Car", "Box" }) Hit(training, tag);
		Assert.False(General._GameOver);
		Hit(training, "RoadBlock");
		Assert.True(General._GameOver);
	}

	[Fact]
	public void CrashLimitsAreSixWithLifeAndMatchExactly()
	{
		// With Life set to 1 the limit reads 6: five Box hits keep the round going and the sixth
		// loses it.
		PlayerPrefs.SetInt("Life", 1);
		var counter = Load().PlayerCar.GetComponent<VehicleScript>();
		for (int i = 0; i < 5; i++) Hit(counter, "Box");
		Assert.Equal("6", counter.CounterCollisionLabel.text);
		Assert.False(General._GameOver);
		Hit(counter, "Box");
		Assert.True(General._GameOver);
		// Life taken away in play: the limit drops to 3, below the 6 hits already counted.
		General._GameOver = false;
		PlayerPrefs.SetInt("Life", 2);
		Engine.Step();
		// The limit label follows Life on the next frame.
		Assert.Equal("3", counter.CounterCollisionLabel.text);
		// The seventh hit is past 3 but not equal to it, so there is no loss: the limit must be
		// matched exactly.
		Hit(counter, "Box");
		Assert.False(General._GameOver);

		CollisionCounterScript boxes = null;
		TrainingVehicleHealthScript training = null;
		Engine.BuildScene(() =>
		{
			boxes = Scenes.Fill(Scenes.Add<CollisionCounterScript>("Car"));
			training = Scenes.Fill(Scenes.Add<TrainingVehicleHealthScript>("Car"));
		});
		Engine.Step();
		// Three hits bring each script to its limit and lose; a fourth hit passes the limit and
		// does not.
		for (int i = 0; i < 3; i++) { Hit(boxes, "Box"); Hit(training, "Car"); }
		Assert.True(General._GameOver);
		General._GameOver = false;
		Hit(boxes, "Box");
		Hit(training, "Car");
		Assert.False(General._GameOver);
	}

	[Fact]
	public void WarningPlaysOnceWhileAnObstacleIsInside()
	{
		WarningScript warning = null;
		Engine.BuildScene(() => warning = Scenes.Fill(Scenes.Add<WarningScript>("Sensor")));
		// Only tagged obstacles such as Cone or Phone Booth start the warning; an untagged Tree
		// does not.
		var cone = Scenes.Add<BoxCollider>("Cone", "Cone");
		warning.SendMessage("OnTriggerStay", Scenes.Add<BoxCollider>("Tree"));
		Assert.False(warning.Warning.isPlaying);
		warning.SendMessage("OnTriggerStay", cone);
		Assert.True(warning.Warning.isPlaying);
		warning.Warning.Pause(); // a second stay does not start it again
		warning.SendMessage("OnTriggerStay", cone);
		Assert.False(warning.Warning.isPlaying);
		// After the cone's exit, a stay by the booth plays the warning again, and the next exit
		// stops it.
		warning.SendMessage("OnTriggerExit", cone);
		warning.SendMessage("OnTriggerStay", Scenes.Add<BoxCollider>("Booth", "Phone Booth"));
		Assert.True(warning.Warning.isPlaying);
		warning.SendMessage("OnTriggerExit", cone);
		Assert.False(warning.Warning.isPlaying);
	}

	[Fact]
	public void ChaseCamerasFollowAndFaceTheirTargets()
	{
		var g = Load();
		var camera = g.Camera1.transform;
		var target = g.CameraTargetForward.transform;
		Engine.Run(3);
		// After three seconds the camera sits 5 up and 10 behind the target. Turning the target 90
		// degrees moves it to -10 on x while it looks down at the target along (10, -5, 0).
		Near(new Vector3(0, 5, -10), camera.position);
		target.eulerAngles = new Vector3(0, 90, 0);
		Engine.Run(3);
		Near(new Vector3(-10, 5, 0), camera.position);
		Near(new Vector3(10, -5, 0).normalized, camera.forward);

		var fov = camera.GetComponent<Camera>();
		Touch At(float x, float dx) => new Touch { position = new Vector2(x, 0), deltaPosition = new Vector2(dx, 0) };
		// Fingers moving apart by 50 narrow the view to 55, and a 1000-wide spread stops at the 20
		// floor. With _Steering off, pinching changes nothing.
		Input.SetTouches(At(100, -25), At(300, 25));
		Engine.Step();
		Assert.Equal(55, fov.fieldOfView, 3);
		Input.SetTouches(At(0, -500), At(1000, 500));
		Engine.Step();
		Assert.Equal(20, fov.fieldOfView);
		SmoothFollowCSharp._Steering = false;
		Input.SetTouches(At(100, 25), At(300, -25));
		Engine.Step();
		Assert.Equal(20, fov.fieldOfView);
		SmoothFollowCSharp._Steering = true;

		CameraLokkScript look = null;
		PointingArrowScript arrow = null;
		CameraMovementScript turn = null;
		Engine.BuildScene(() =>
		{
			look = Scenes.Add<CameraLokkScript>("Look");
			look.Target = new GameObject("Spot");
			look.Target.transform.position = new Vector3(0, 0, -10);
			arrow = Scenes.Add<PointingArrowScript>("Arrow");
			arrow.Target = look.Target.transform;
			arrow.transform.position = new Vector3(10, 0, -10);
			turn = Scenes.Add<CameraMovementScript>("Turn");
		});
		// The look script faces the spot at z -10 from the origin, and the arrow at x 10 points
		// along -x to it. A cam Horizontal axis of 10 over two frames turns the Turn object's yaw
		// to 20.
		TouchControlsKit.InputManager.SetAxis("cam", "Horizontal", 10);
		Engine.Step();
		Engine.Step();
		Near(-Vector3.forward, look.transform.forward);
		Near(new Vector3(-1, 0, 0), arrow.transform.forward);
		Assert.Equal(20, turn.transform.eulerAngles.y, 3);
	}
}
