/*
 * Drives the parking-spot trigger scripts, their dialogs and the training level, with its tutorial
 * chain, checkpoints and completion zone, on the simulated engine. Enter hands the player car to a
 * spot's TriggerContact and Leave calls its Exit, so each test chooses exactly when the car is
 * inside. Waits are checked just short of and just past each limit, which pins their length to
 * about 0.2 s. Static flags such as DialogOneScript._DialogBox, CheckPointsScript.Counter and the
 * _GameComplete flags carry state between scripts, so tests assert them directly.
 */
using System;
using UnityEngine;
using Xunit;

public class ParkingTests : Host
{
	/// <summary>
	/// Looked up on every use, since each test builds its own scene and its own car.
	/// </summary>
	static Collider Car => GameObject.FindGameObjectWithTag("Player").GetComponent<BoxCollider>();
	static void Enter(Component trigger) => trigger.GetComponent<TriggerContact>().other = Car;
	static void Leave(Component trigger) => trigger.GetComponent<TriggerContact>().Exit();

	[Fact]
	public void SecondSpotSwapsToTheFinalColliderAndOpensDialogOne()
	{
		var spot = Scenes.BuildParkingSpot<SecondColliderScript>();
		// With 1.5 s spent outside before entry, the spot swaps 4 s after entry: nothing at 3.9 s,
		// done by 4.1 s.
		Engine.Run(1.5f);
		Assert.True(spot.RedRectangle.activeSelf);
		Assert.False(spot.PointingArrow2.activeSelf || spot.PointingArrow3.activeSelf);

		Enter(spot);
		Engine.Run(3.9f);
		Assert.False(spot.FinalCollider.activeSelf);
		Assert.True(spot.GreenRectangle.activeSelf && !spot.RedRectangle.activeSelf);
		Engine.Run(0.2f);
		Assert.True(spot.FinalCollider.activeSelf && !spot.FirstCollider.activeSelf);
		Assert.True(spot.PointingArrow2.activeSelf && spot.PointingArrow3.activeSelf);
		// Reaching the second spot raises DialogOneScript's static flag, which the dialog script
		// reads to slide in.
		Assert.True(DialogOneScript._DialogBox);
	}

	[Fact]
	public void ThirdSpotSwapsToTheFinalColliderAndOpensDialogTwo()
	{
		var spot = Scenes.BuildParkingSpot<ThirdColliderScript>();
		Engine.Run(1.5f);
		Enter(spot);
		Engine.Run(3.9f);
		Assert.False(spot.FinalCollider.activeSelf || DialogTwoScript._DialogBox);
		Engine.Run(0.2f);
		Assert.True(spot.FinalCollider.activeSelf && !spot.SecondCollider.activeSelf);
		// The third spot keeps PointingArrow2 hidden and only shows PointingArrow3.
		Assert.True(spot.PointingArrow3.activeSelf && !spot.PointingArrow2.activeSelf);
		Assert.True(DialogTwoScript._DialogBox);
		Engine.Run(0.5f);
		Assert.True(Find<DialogTwoScript>().DialogBox.tweenFactor > 0);
	}

	[Fact]
	public void FirstWaitIsFivePlusTwoSecondsButTwoAfterLeavingBothTriggers()
	{
		var spot = Scenes.BuildParkingSpot<SecondColliderScript>();
		Enter(spot); // the car stands in the spot from the first frame (physics at 50 Hz)
		// Entered from the first frame, the swap comes between 6.9 s and 7.1 s, the five-plus-two
		// seconds of the test's name.
		Engine.Run(6.9f, 0.02f);
		Assert.False(spot.FinalCollider.activeSelf);
		Engine.Run(0.2f, 0.02f);
		Assert.True(spot.FinalCollider.activeSelf);

		// Leaving turns the spot red at once; re-entering then takes only 2 s: still red at 1.9 s,
		// green by 2.1 s.
		Leave(spot);
		Engine.Step(0.02f);
		Assert.True(spot.RedRectangle.activeSelf && !spot.GreenRectangle.activeSelf);
		Enter(spot);
		Engine.Run(1.9f, 0.02f);
		Assert.True(spot.RedRectangle.activeSelf);
		Engine.Run(0.2f, 0.02f);
		Assert.True(spot.GreenRectangle.activeSelf && !spot.RedRectangle.activeSelf);
	}

	[Fact]
	public void Col2TriggerNeverCountsNorResetsAndArrowsHideOnlyWhileInside()
	{
		// Each trigger sets only the flag of its own tag: inside Col2 the spot stays as it was, no wait runs.
		var spot = Scenes.BuildParkingSpot<ThirdColliderScript>("Col2");
		Engine.Run(1.5f);
		Enter(spot);
		// 8 s is well past every wait seen above, so any swap would have happened by now.
		Engine.Run(8f);
		Assert.False(spot.FinalCollider.activeSelf || DialogTwoScript._DialogBox);
		Assert.True(spot.RedRectangle.activeSelf && !spot.GreenRectangle.activeSelf);
		// While inside Col2 the spot arrow and the second pointing arrow are hidden; leaving
		// brings them back on the next step.
		Assert.False(spot.ParkingSpotArrow.activeSelf || spot.PointingArrow2.activeSelf);

		Leave(spot);
		Engine.Step();
		Assert.True(spot.ParkingSpotArrow.activeSelf && spot.PointingArrow2.activeSelf);
	}

	[Fact]
	public void FinalSpotsShowTheParkingSpriteWhoseButtonCompletesTheLevel()
	{
		// Both final spot types run the same check, given accessors for their differently named
		// sprite, arrow and button.
		Check(Scenes.BuildParkingSpot<ColliderFinalScript>(), s => s.ParkingSprite, s => s.ParkingArrow1, s => s.ParkingSpriteButton());
		// Scenes.Start runs between the builds so that General._GameComplete is false again for
		// the second check.
		Scenes.Start();
		Check(Scenes.BuildParkingSpot<FinalColliderScript>(), s => s.ParkingSprite, s => s.ParkingArrow, s => s.ParkingSpriteButton());

		static void Check<T>(T spot, Func<T, GameObject> sprite, Func<T, GameObject> arrow, Action<T> button) where T : Component
		{
			Engine.Run(1.5f);
			Enter(spot);
			Engine.Run(1.9f);
			Assert.False(sprite(spot).activeSelf);
			Assert.False(arrow(spot).activeSelf);
			Engine.Run(0.2f);
			Assert.True(sprite(spot).activeSelf);
			// Leaving hides the sprite and restores the arrow, but the level completes only
			// through the button.
			Leave(spot);
			Engine.Step();
			Assert.False(sprite(spot).activeSelf);
			Assert.True(arrow(spot).activeSelf);
			Assert.False(General._GameComplete);
			button(spot);
			Assert.True(General._GameComplete);
		}
	}

	[Fact]
	public void DialogSlidesInAndOffersOkayAfterTwoSeconds()
	{
		Engine.BuildScene(Scenes.BuildDialogs);
		var dialog = Find<DialogOneScript>();
		Engine.Step();
		// This static flag is what a parking spot raises; setting it directly opens the dialog.
		DialogOneScript._DialogBox = true;
		// The slide-in is complete within 1.9 s, but the Okay button only appears after 2 s.
		Engine.Run(1.9f);
		Assert.Equal(1f, dialog.DialogBox.tweenFactor);
		Assert.False(dialog.OkayButton.activeSelf);
		Engine.Run(0.2f);
		Assert.True(dialog.OkayButton.activeSelf);

		// Okay clears the flag at once, and the box slides back out within about a second.
		dialog.Okay();
		Assert.False(DialogOneScript._DialogBox);
		Engine.Run(1.1f);
		Assert.Equal(0f, dialog.DialogBox.tweenFactor);
	}

	[Fact]
	public void DialogSlidesInOncePerLoad()
	{
		Engine.SceneLoader = level => Scenes.BuildDialogs();
		for (int load = 0; load < 2; load++)
		{
			// Each load rebuilds the dialogs, and the flag reads false after the first step even
			// on the second pass, so every load starts closed.
			Application.LoadLevel(21);
			var dialog = Find<DialogTwoScript>();
			Engine.Step();
			Assert.False(DialogTwoScript._DialogBox);
			DialogTwoScript._DialogBox = true;
			Engine.Run(2.1f);
			Assert.Equal(1f, dialog.DialogBox.tweenFactor);
			dialog.Okay();
			Engine.Run(1f);
			// Raising the flag again in the same load leaves the box out: it slides in only once
			// per load.
			DialogTwoScript._DialogBox = true;
			Engine.Run(2.1f);
			Assert.Equal(0f, dialog.DialogBox.tweenFactor);
		}
	}

	[Fact]
	public void TrainingRunsTheTutorialChainIntoFreeDriving()
	{
		var t = Scenes.BuildTraining();
		Engine.Run(1f);
		// 15 degrees after 1 s, the same rate as the 30 after 2 s checked in the last test.
		Assert.Equal(15f, t.transform.eulerAngles.y, 0.5f);
		Assert.True(t.EngineStartWidget.activeSelf && !t.SeatBeltWidget.activeSelf);

		t.GameEngineStartButton();
		// The car controller is enabled only by this button, so the car cannot drive before it is
		// pressed.
		Assert.True(t.TargetCar.GetComponent<RCC_CarControllerV3>().enabled);
		Assert.True(t.SeatBeltWidget.activeSelf && t.SeatBelt.activeSelf && !t.EngineStartWidget.activeSelf);
		t.SeatBeltButton();
		// The OK on the seat-belt caution waits 3 s: hidden at 2.9 s, shown by 3.1 s.
		Engine.Run(2.9f);
		Assert.True(t.SeatBeltCaution.activeSelf && !t.OkaySeatBelt.activeSelf);
		Engine.Run(0.2f);
		Assert.True(t.OkaySeatBelt.activeSelf);

		var shown = t.SeatBeltCaution;
		// Each OK hides the widget on screen and opens the next, in this fixed order ending on
		// CompleteWidget.
		foreach (var (press, next) in new (Action, GameObject)[] {
			(t.OkaySeatBeltButton, t.CollisionWidget), (t.OkayCollisionButton, t.SettingsWidget),
			(t.OkaySettingsButton, t.GearWidget), (t.OkayGearButton, t.RaceWidget),
			(t.OkayRaceButton, t.CameraWidget), (t.OkayCameraButton, t.CompleteWidget) })
		{
			press();
			Assert.True(next.activeSelf && !shown.activeSelf);
			shown = next;
		}
		// Pause is kept off through the tutorial by its disabled collider, and only
		// CompletePlayButton enables it again.
		Assert.False(t.PauseButton.GetComponent<BoxCollider>().enabled);

		t.CompletePlayButton();
		Assert.False(t.CompleteWidget.activeSelf || t.CameraToRotate.activeSelf);
		Assert.True(t.CheckPoints.activeSelf && t.Camera1.activeSelf && t.CanvasDashBoard.activeSelf);
		Assert.True(t.PauseButton.GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void TrainingButtonsPauseQuitSwitchAndLeave()
	{
		var t = Scenes.BuildTraining();
		Engine.Step();
		// No on the quit panel lets time run; the HUD comes back only once driving.
		foreach (var driving in new[] { false, true })
		{
			if (driving) t.CompletePlayButton();
			// Escape pauses with timeScale 0, yet the quit panel still fades in to full alpha over
			// the next second.
			Input.PressKey(KeyCode.Escape);
			Engine.Step();
			Assert.Equal(0f, Time.timeScale);
			Engine.Run(1f);
			Assert.Equal(1f, t.QuitPanel.GetComponent<UIPanel>().alpha);
			t.NoButton();
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(driving, t.CanvasDashBoard.activeSelf && t.CanvasControlsButton.activeSelf);
		}
		t.YesButton();
		Assert.Equal(1, Application.QuitRequests);
		t.GamePausedButton();
		t.GameResumeButton();
		Assert.Equal(1f, Time.timeScale);

		// CameraSwitch cycles from Camera1 to 2, 3 and back to 1; the touch controls show only
		// with Camera1.
		foreach (var camera in new[] { t.Camera2, t.Camera3, t.Camera1 })
		{
			t.CameraSwitch();
			Assert.True(camera.activeSelf);
			Assert.Equal(camera == t.Camera1, t.TouchControlsManager.activeSelf);
		}
		// SteerControl turns on wheel steering, and Gear switches to reverse, which shows the
		// reverse gear and brake and hides the gas.
		t.SteerControl();
		t.Gear();
		Engine.Step();
		Assert.True(RCC_Settings.Instance.useSteeringWheelForSteering);
		Assert.True(t.ReverseGear.activeSelf && t.Brake.activeSelf && !t.Gas.activeSelf);
		Assert.False(SmoothFollowCSharp._GearChange);

		Engine.SceneLoader = null;
		t.MainMenuButton();
		Assert.Equal(Scenes.MenuFromLevel, Application.loadedLevel);
		Assert.Equal(0, Levels.LevelToLoad);
	}

	[Fact]
	public void CheckpointsAdvanceOnPlayerEntriesAndTheArrowTurnsToTheNext()
	{
		var t = Scenes.BuildTraining();
		Engine.Step();
		t.CompletePlayButton();
		Engine.Step();
		Assert.Equal(0f, t.Arrow.transform.eulerAngles.y, 1f);

		// A collider other than the player's must not count: the arrow's own collider leaves
		// Counter at 0.
		t.CheckPoint[0].SendMessage("OnTriggerEnter", t.Arrow.GetComponent<BoxCollider>());
		Assert.Equal(0, CheckPointsScript.Counter);
		for (int i = 0; i < 3; i++)
		{
			t.CheckPoint[i].SendMessage("OnTriggerEnter", Car);
			Engine.Step();
			Assert.Equal(i + 1, CheckPointsScript.Counter);
			Assert.False(t.CheckPoint[i].activeSelf);
			if (i < 2) Assert.True(t.CheckPoint[i + 1].activeSelf);
			// The arrow turns to 90 and then 180 degrees, and stays at 180 after the last
			// checkpoint.
			Assert.Equal(i < 2 ? 90f * (i + 1) : 180f, t.Arrow.transform.eulerAngles.y, 1f);
		}
	}

	[Fact]
	public void CompletionZoneCountsDownOnlyBelowSpeedFiveAndStopsOnAFastExit()
	{
		var t = Scenes.BuildTraining();
		var finish = Find<CheckPointsCompleteScript>();
		var car = t.TargetCar.GetComponent<RCC_CarControllerV3>();
		Engine.Step();
		// At speed 10 the zone never starts counting, even after 4 s inside.
		car.speed = 10;
		Enter(finish);
		Engine.Run(4f);
		Assert.False(finish._abc || TrainingCameraRotationScript._GameComplete);

		// Two seconds at rest count, but leaving at speed 5 stops the countdown for the next 3 s,
		// so 5 does not count as slow.
		car.speed = 0;
		Engine.Run(2f);
		car.speed = 5;
		Leave(finish);
		Engine.Run(3f);
		Assert.False(finish._abc || TrainingCameraRotationScript._GameComplete);

		// Back in slowly, out below 5: the remaining second runs on.
		car.speed = 0;
		Enter(finish);
		Engine.Run(0.1f);
		car.speed = 4;
		Leave(finish);
		Engine.Run(1.1f);
		Assert.True(TrainingCameraRotationScript._GameComplete);
	}

	[Fact]
	public void TrainingRewardIsPaidOnceAndOnlyInScene21()
	{
		Engine.SceneLoader = level => Scenes.BuildTraining();
		// Level 22 runs first: it completes and shows the panel but pays nothing; level 21 then
		// pays 500 cash, 1 gold and sets Level22.
		foreach (var level in new[] { 22, 21 })
		{
			Application.LoadLevel(level);
			var t = Find<TrainingCameraRotationScript>();
			Enter(Find<CheckPointsCompleteScript>());
			Engine.Run(4.8f);
			Assert.True(TrainingCameraRotationScript._GameComplete);
			// The complete panel stays hidden at 4.8 s and is fully in by 7.8 s.
			Assert.Equal(0f, t.CompletePanel.tweenFactor);
			Engine.Run(3f);
			Assert.Equal(1f, t.CompletePanel.tweenFactor);
			Assert.Equal(level == 21 ? 500 : 0, PlayerPrefs.GetInt("CASH"));
			Assert.Equal(level == 21 ? 1 : 0, PlayerPrefs.GetInt("GOLD"));
			Assert.Equal(level == 21 ? 1 : 0, PlayerPrefs.GetInt("Level22"));
		}
	}

	[Fact]
	public void TrainingPanelSlidesInAndTheCameraOrbitsWhileEnabled()
	{
		Scenes.BuildTraining();
		var orbit = Find<CameraRotationScriptTraining>();
		Engine.Run(2f);
		Assert.Equal(1f, Find<TrainingGeneral>().MainPanel.GetComponent<UIPanel>().alpha);
		// The orbit keeps a radius of 10 from the origin while turning 15 degrees per second.
		Assert.Equal(30f, orbit.transform.eulerAngles.y, 0.5f);
		Assert.Equal(10f, orbit.transform.position.magnitude, 0.01f);
		// Disabling the Camera component halts the orbit, so the angle stays at 30.
		orbit.GetComponent<Camera>().enabled = false;
		Engine.Run(1f);
		Assert.Equal(30f, orbit.transform.eulerAngles.y, 0.5f);
	}
}
