/*
 * Runs a training level in two phases. First the camera orbits the car while tutorial widgets
 * appear one at a time: each OK-style button hides its own widget and arrow and shows the next.
 * The chain goes from engine start through seat belt, collision, settings, gear, race pedal and
 * camera, up to CompletePlayButton. That method switches to the driving camera and HUD, turns on
 * the checkpoints and enables the pause button's collider. Update runs every frame: it applies
 * volume, control scheme and gear visuals, moves the shared CheckPointsScript.Counter along the
 * CheckPoint array, and shows the complete panel once the static _GameComplete is set.
 */
using UnityEngine;

public class TrainingCameraRotationScript : MonoBehaviour
{
	public GameObject TargetCar;
	public GameObject ParkingSprite;

	[Header("Canvas Things")]
	public GameObject CanvasDashBoard;
	public GameObject CanvasControlsButton;
	public GameObject CanvasCustomization;
	public GameObject TouchControlsManager;

	[Header("Main Panel")]
	public TweenAlpha MainPanel;
	public TweenAlpha TrainingPanel;
	public GameObject ForwarGear;
	public GameObject ReverseGear;
	public GameObject Gas;
	public GameObject Brake;
	public GameObject CameraTargetForward;
	public GameObject CameraTargetReverse;
	/// <summary>
	/// True means forward gear. Gear() flips this flag, and Update reads it every frame to swap the
	/// gear, pedal and camera-target objects.
	/// </summary>
	public bool GearToggle = true;

	[Header("Pause Panel")]
	public TweenAlpha PausePanel;
	public TweenPosition PauseTopContainer;
	public UILabel PausedText;
	public TweenPosition PauseRightContainer;
	public TweenPosition PauseLeftContainer;
	public TweenScale PauseCenterContainer;
	public TweenPosition PauseBottomContainer;

	[Header("Volume Slider and Volume")]
	public UISlider VolumeSlider;
	private float Volume;

	[Header("Complete Panel")]
	public TweenAlpha CompletePanel;
	public TweenPosition CompleteTopContainer;
	public UILabel RewardLabel;
	public TweenScale CompleteCenterContainer;
	public TweenPosition CompleteBottomContainer;
	/// <summary>
	/// Seconds between _GameComplete being set and the complete panel opening. At 60 frames per
	/// second, 2.0 lasts about 120 frames. Each scene load makes a new instance, so the value
	/// starts fresh.
	/// </summary>
	public float CompleteTimer = 2.0f;

	[Header("Bools and Floats")]
	public static bool _GameComplete;

	[Header("Game Over Panel")]
	public TweenAlpha GameOverPanel;

	[Header("Quit Panel")]
	public TweenAlpha QuitPanel;
	public TweenPosition QuitLeftPanel;

	public GameObject CameraToRotate;

	public GameObject Camera1;
	public GameObject Camera2;
	public GameObject Camera3;

	public GameObject EngineStartWidget;

	public GameObject SeatBeltWidget;

	public GameObject SeatBeltCaution;
	/// <summary>
	/// The countdown, in seconds, between pressing the seat belt button and the caution's OK button
	/// appearing. Start sets it to 3.
	/// </summary>
	private float OkayButtonSeatBeltTimer;
	private bool OkayButtonSeatBelt;
	public GameObject OkaySeatBelt;

	public GameObject CollisionWidget;

	public GameObject SettingsWidget;

	public GameObject GearWidget;

	public GameObject RaceWidget;
	public GameObject RaceButton;

	public GameObject ArrowCollision;
	public GameObject ArrowEngineStart;
	public GameObject ArrowSeatButton;
	public GameObject ArrowSettings;
	public GameObject ArrowGear;
	public GameObject ArrowRacePedal;
	public GameObject ArrowCamera;

	public GameObject EngineStartButton;
	public GameObject SeatBelt;

	public GameObject CameraWidget;

	public GameObject CompleteWidget;

	/// <summary>
	/// Checkpoints in route order. The static CheckPointsScript.Counter is the index of the next
	/// one to reach.
	/// </summary>
	public GameObject[] CheckPoint;
	public GameObject CheckPoints;

	public GameObject Arrow;

	public GameObject PauseButton;

	/// <summary>
	/// Guards the cash and gold reward, because the completion branch of Update runs on every frame
	/// after the timer expires.
	/// </summary>
	private bool Once;
	
	private void Start()
	{
		// The pause button has no collider until CompletePlayButton enables it. NoButton also
		// reads this collider state to decide whether the HUD should return.
		PauseButton.GetComponent<BoxCollider>().enabled = false;
		CameraToRotate.GetComponent<Camera>().enabled = true;

		_GameComplete = false;
		// Time.timeScale is global and survives scene loads. A restart from the pause panel
		// arrives with it at 0, so it must be reset to 1 here.
		Time.timeScale = 1;

		TargetCar.GetComponent<RCC_CarControllerV3>().canControl = true;

		// Playing these tweens in reverse puts every pause, complete, game-over and quit element
		// at its closed end. PlayForward opens them later.
		PausePanel.PlayReverse();
		PauseTopContainer.PlayReverse();
		PauseRightContainer.PlayReverse();
		PauseLeftContainer.PlayReverse();
		PauseCenterContainer.PlayReverse();
		PauseBottomContainer.PlayReverse();

		CompletePanel.PlayReverse();
		CompleteTopContainer.PlayReverse();
		CompleteCenterContainer.PlayReverse();
		CompleteBottomContainer.PlayReverse();

		GameOverPanel.PlayReverse();

		QuitPanel.PlayReverse();
		QuitLeftPanel.PlayReverse();
	
		// Uses the saved volume if one exists, otherwise 0.5. Update writes the slider value back
		// every frame, so this only sets the starting position.
		if (PlayerPrefs.HasKey("VOLUME"))
		{
			VolumeSlider.value = PlayerPrefs.GetFloat("VOLUME");
		}
		else
		{
			VolumeSlider.value = 0.5f;
		}

		ParkingSprite.SetActive(false);

		TouchControlsManager.SetActive(false);

		Camera1.SetActive(false);
		Camera2.SetActive(false);
		Camera3.SetActive(false);

		RaceButton.SetActive(false);

		CanvasControlsButton.SetActive(false);
		CanvasDashBoard.SetActive(false);
		CanvasCustomization.SetActive(false);
		SeatBelt.SetActive(false);
		ArrowSeatButton.SetActive(false);

		// Of the tutorial widgets, only the engine-start step is visible at the beginning; every
		// later step is switched on by the previous step's button.
		TrainingPanel.PlayForward();

		EngineStartWidget.SetActive(true);

		SeatBeltWidget.SetActive(false);

		SeatBeltCaution.SetActive(false);
		OkayButtonSeatBeltTimer = 3.0f;
		OkayButtonSeatBelt = false;
		OkaySeatBelt.SetActive(false);

		ArrowCollision.SetActive(false);
		CollisionWidget.SetActive(false);

		SettingsWidget.SetActive(false);
		ArrowSettings.SetActive(false);

		GearWidget.SetActive(false);
		ArrowGear.SetActive(false);

		RaceWidget.SetActive(false);
		ArrowRacePedal.SetActive(false);

		CompleteWidget.SetActive(false);

		// The counter is static and shared with CheckPointsScript, so it must go back to 0 for the
		// first checkpoint to be the target again.
		CheckPointsScript.Counter = 0;
		CheckPoints.SetActive(false);
		ArrowCamera.SetActive(false);

		CameraWidget.SetActive(false);
	}
	
	private void Update()
	{
		// Orbits the intro camera around the car at 15 degrees per second; stops once the camera
		// component is disabled.
		if (CameraToRotate.GetComponent<Camera>().enabled)
		{
			transform.RotateAround(TargetCar.transform.position, Vector3.up, Time.deltaTime * 15.0f);
		}

		// Pause game if hit the Esc key
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape freezes time and opens the quit panel; NoButton closes it and lets time run.
			Time.timeScale = 0;

			MainPanel.PlayReverse();

			QuitPanel.PlayForward();
			QuitLeftPanel.PlayForward();

			CanvasControlsButton.SetActive(false);
			CanvasDashBoard.SetActive(false);
		}
		
		// The slider drives the global listener volume and is saved to PlayerPrefs every frame, so
		// changes persist without a separate save step.
		Volume = VolumeSlider.value;
		AudioListener.volume = Volume;
		PlayerPrefs.SetFloat("VOLUME", Volume);
		
		// Values 1 to 3 come from ButtonsControl, TiltControl and SteerControl. Any other value,
		// such as the default 0 when nothing was saved, leaves the RCC steering settings as they
		// are.
		switch (PlayerPrefs.GetInt("Control"))
		{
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
		
		// While the timer is above zero the HUD is hidden. Once it reaches zero the complete panel
		// is opened every frame. For example, at 0.01 with a frame delta of 0.016, the timer drops
		// to -0.006 and both blocks run in that same frame.
		if (_GameComplete)
		{
			if (CompleteTimer > 0)
			{
				CompleteTimer -= Time.deltaTime;
				
				CanvasControlsButton.SetActive(false);
				CanvasCustomization.SetActive(false);
				CanvasDashBoard.SetActive(false);
				SeatBelt.SetActive(false);
				
				MainPanel.PlayReverse();
			}
			
			if (CompleteTimer <= 0)
			{
				CompletePanel.PlayForward();
				CompleteTopContainer.PlayForward();
				CompleteCenterContainer.PlayForward();
				CompleteBottomContainer.PlayForward();

				// Only the scene named "21" unlocks Level22, sets the achievement flag and grants
				// 500 cash plus 1 gold. The reward is paid once per scene load because of Once.
				if (Application.loadedLevelName == "21")
				{
					PlayerPrefs.SetInt("Level22", 1);
					General.achievement1 = true;
					RewardLabel.text = "500  USD";

					if (!Once)
					{
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 500);
						PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 1);

						Once = true;
					}
				}
			}
		}

		if (GearToggle)
		{
			ForwarGear.SetActive(true);
			ReverseGear.SetActive(false);
			
			Gas.SetActive(true);
			Brake.SetActive(false);

			CameraTargetForward.SetActive(true);
			CameraTargetReverse.SetActive(false);

			SmoothFollowCSharp._GearChange = true;
		}

		if (!GearToggle)
		{
			ForwarGear.SetActive(false);
			ReverseGear.SetActive(true);
			
			Gas.SetActive(false);
			Brake.SetActive(true);

			CameraTargetForward.SetActive(false);
			CameraTargetReverse.SetActive(true);

			SmoothFollowCSharp._GearChange = false;
		}

		// SeatBeltButton starts this countdown. When it runs out, the OK button appears and the
		// flag clears, so the button is not activated again on later frames.
		if (OkayButtonSeatBelt)
		{
			if (OkayButtonSeatBeltTimer > 0)
			{
				OkayButtonSeatBeltTimer -= Time.deltaTime;
			}

			if (OkayButtonSeatBeltTimer <= 0)
			{
				OkaySeatBelt.SetActive(true);

				OkayButtonSeatBelt = false;
			}
		}

		// Hides the checkpoint just reached and shows the next one. With three checkpoints and
		// Counter at 1, index 0 is hidden and index 1 is shown. With Counter at 3, index 2 is
		// hidden and nothing more is shown. Counter must not go above CheckPoint.Length.
		if (CheckPointsScript.Counter > 0)
		{
			CheckPoint[CheckPointsScript.Counter -1].SetActive(false);

			if (CheckPointsScript.Counter <= CheckPoint.Length - 1)
			{
				CheckPoint[CheckPointsScript.Counter].SetActive(true);
			}
		}

		if (CheckPointsScript.Counter < CheckPoint.Length)
		{
			// The rotation that points the arrow at the next checkpoint.
			Quaternion LT = Quaternion.LookRotation(CheckPoint[CheckPointsScript.Counter].transform.position - Arrow.transform.position);
			// Slerp clamps t to 1, and 0.016 × 5000 is 80, so at normal frame rates the arrow
			// snaps straight to LT. While paused, deltaTime is 0, so the arrow takes this object's
			// rotation instead.
			Arrow.transform.rotation = Quaternion.Slerp(transform.rotation, LT, Time.deltaTime * 5000);
		}
	}

	/// <summary>
	/// Cycles through cameras 1, 2 and 3, then back to 1. Touch controls show only on camera 1. If
	/// no camera is active, as before CompletePlayButton, nothing changes.
	/// </summary>
	public void CameraSwitch()
	{
		if (Camera1.activeInHierarchy)
		{
			Camera2.SetActive(true);
			Camera1.SetActive(false);

			TouchControlsManager.SetActive(false);
		}

		else if (Camera2.activeInHierarchy)
		{
			Camera2.SetActive(false);
			Camera3.SetActive(true);
			Camera1.SetActive(false);

			TouchControlsManager.SetActive(false);
		}

		else if (Camera3.activeInHierarchy)
		{
			Camera2.SetActive(false);
			Camera3.SetActive(false);
			Camera1.SetActive(true);

			TouchControlsManager.SetActive(true);
		}
	}

	/// <summary>
	/// Saves the choice only. Update applies it to the RCC settings on the next frame.
	/// </summary>
	public void ButtonsControl()
	{
		PlayerPrefs.SetInt("Control", 1);
	}

	public void TiltControl()
	{
		PlayerPrefs.SetInt("Control", 2);
	}

	public void SteerControl()
	{
		PlayerPrefs.SetInt("Control", 3);
	}

	/// <summary>
	/// 0, 3 and 5 are indices into the project's quality level list, not named levels.
	/// </summary>
	public void LowQuality()
	{
		QualitySettings.SetQualityLevel(0);
	}

	public void MediumQuality()
	{
		QualitySettings.SetQualityLevel(3);
	}

	public void HighQuality()
	{
		QualitySettings.SetQualityLevel(5);
	}

	/// <summary>
	/// Opens only the top and bottom pause containers. The left, right and centre containers open
	/// through OptionsPauseButton.
	/// </summary>
	public void GamePausedButton()
	{
		Time.timeScale = 0;

		MainPanel.PlayReverse();

		PausedText.text = "Game Paused";
		
		CanvasDashBoard.SetActive(false);
		CanvasControlsButton.SetActive(false);
		CanvasCustomization.SetActive(false);

		TrainingPanel.PlayReverse();

		PausePanel.PlayForward();
		PauseTopContainer.PlayForward();
		PauseBottomContainer.PlayForward();

		TouchControlsManager.SetActive(false);
	}
	
	public void GameResumeButton()
	{
		Time.timeScale = 1;

		MainPanel.PlayForward();

		TrainingPanel.PlayForward();

		CanvasDashBoard.SetActive(true);
		CanvasControlsButton.SetActive(true);
		CanvasCustomization.SetActive(false);

		PausePanel.PlayReverse();
		PauseTopContainer.PlayReverse();
		PauseBottomContainer.PlayReverse();

		TouchControlsManager.SetActive(true);
	}
	
	/// <summary>
	/// Static values survive Application.LoadLevel, so the checkpoint index is reset before
	/// reloading the current scene.
	/// </summary>
	public void GameRestartButton()
	{
		CheckPointsScript.Counter = 0;

		Application.LoadLevel(Application.loadedLevel);
	}

	/// <summary>
	/// Loads the next scene by build index, so the scenes must be in level order in the build
	/// settings.
	/// </summary>
	public void NextLevelButton()
	{
		CheckPointsScript.Counter = 0;

		Application.LoadLevel(Application.loadedLevel+1);
	}

	/// <summary>
	/// Loads build index 71 after setting Levels.LevelToLoad to 0.
	/// </summary>
	public void MainMenuButton()
	{
		Levels.LevelToLoad = 0;

		Application.LoadLevel(71);
	}

	/// <summary>
	/// Replaces the bottom pause container with the left, right and centre option containers.
	/// SaveOptionsPauseButton reverses this swap.
	/// </summary>
	public void OptionsPauseButton()
	{
		PausedText.text = "Options";

		CanvasDashBoard.SetActive(false);
		CanvasControlsButton.SetActive(false);
		CanvasCustomization.SetActive(true);

		PauseRightContainer.PlayForward();
		PauseLeftContainer.PlayForward();
		
		PauseCenterContainer.PlayForward();

		PauseBottomContainer.PlayReverse();
	}

	public void SaveOptionsPauseButton()
	{
		PausedText.text = "Game Paused";

		{
			CanvasDashBoard.SetActive(false);
			CanvasControlsButton.SetActive(false);
			CanvasCustomization.SetActive(false);

			PauseRightContainer.PlayReverse();
			PauseLeftContainer.PlayReverse();

			PauseCenterContainer.PlayReverse();

			PauseBottomContainer.PlayForward();
		}
	}

	/// <summary>
	/// Enabling the car controller here is what lets the car drive at all. The tutorial then moves
	/// on to the seat-belt step.
	/// </summary>
	public void GameEngineStartButton()
	{
		TargetCar.GetComponent<RCC_CarControllerV3>().enabled = true;
	
		ArrowEngineStart.SetActive(false);
	
		SeatBelt.SetActive(true);
	
		EngineStartButton.SetActive(false);
		ArrowSeatButton.SetActive(true);
	
		EngineStartWidget.SetActive(false);
	
		SeatBeltWidget.SetActive(true);
	}

	public void YesButton()
	{
		Application.Quit();
	}

	public void NoButton()
	{
		// Time runs again; the HUD comes back once driving, which is when the pause button works.
		Time.timeScale = 1;
		MainPanel.PlayForward();

		QuitPanel.PlayReverse();
		QuitLeftPanel.PlayReverse();

		CanvasControlsButton.SetActive(PauseButton.GetComponent<BoxCollider>().enabled);
		CanvasDashBoard.SetActive(PauseButton.GetComponent<BoxCollider>().enabled);
	}

	/// <summary>
	/// Shows the caution and arms the 3-second timer in Update. OkaySeatBelt appears only after
	/// that delay.
	/// </summary>
	public void SeatBeltButton()
	{
		SeatBelt.SetActive(false);
		ArrowSeatButton.SetActive(false);

		SeatBeltWidget.SetActive(false);

		SeatBeltCaution.SetActive(true);
		OkayButtonSeatBelt = true;
	}

	public void Gear()
	{
		GearToggle = !GearToggle;
	}

	/// <summary>
	/// Closes the caution and opens the collision step.
	/// </summary>
	public void OkaySeatBeltButton()
	{
		SeatBeltCaution.SetActive(false);

		ArrowCollision.SetActive(true);
		CollisionWidget.SetActive(true);
	}

	/// <summary>
	/// Moves on to the settings step. The pause collider stays off until the tutorial ends.
	/// </summary>
	public void OkayCollisionButton()
	{
		ArrowCollision.SetActive(false);
		CollisionWidget.SetActive(false);

		SettingsWidget.SetActive(true);
		PauseButton.GetComponent<BoxCollider>().enabled = false;

		ArrowSettings.SetActive(true);
	}

	public void OkaySettingsButton()
	{
		SettingsWidget.SetActive(false);
		ArrowSettings.SetActive(false);

		GearWidget.SetActive(true);
		ArrowGear.SetActive(true);
	}

	/// <summary>
	/// Opens the race pedal step together with its RaceButton.
	/// </summary>
	public void OkayGearButton()
	{
		GearWidget.SetActive(false);
		ArrowGear.SetActive(false);

		RaceWidget.SetActive(true);
		ArrowRacePedal.SetActive(true);

		RaceButton.SetActive(true);
	}

	/// <summary>
	/// Opens the final camera step.
	/// </summary>
	public void OkayRaceButton()
	{
		RaceWidget.SetActive(false);

		RaceButton.SetActive(false);
		ArrowRacePedal.SetActive(false);

		ArrowCamera.SetActive(true);
		CameraWidget.SetActive(true);
	}

	public void OkayCameraButton()
	{
		CompleteWidget.SetActive(true);

		ArrowCamera.SetActive(false);
		CameraWidget.SetActive(false);
	}

	/// <summary>
	/// Ends the tutorial. It turns off the orbiting camera object, makes camera 1 and the driving
	/// HUD active, starts the checkpoint route and enables the pause button's collider.
	/// </summary>
	public void CompletePlayButton()
	{
		CompleteWidget.SetActive(false);

		CameraToRotate.SetActive(false);
		Camera1.SetActive(true);
		TouchControlsManager.SetActive(true);

		CanvasDashBoard.SetActive(true);
		CanvasControlsButton.SetActive(true);
		CanvasCustomization.SetActive(false);

		TrainingPanel.PlayReverse();

		CheckPoints.SetActive(true);
		PauseButton.GetComponent<BoxCollider>().enabled = true;
	}
}
