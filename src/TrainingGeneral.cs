/*
 * When the scene starts, plays the main panel tween forward, which brings up the training HUD.
 * Update does nothing.
 */
using UnityEngine;

public class TrainingGeneral : MonoBehaviour 
{
	[Header("Player Car")]
	public GameObject PlayerCar;
	
	[Header("Canvas Things")]
	public GameObject CanvasDashBoard;
	public GameObject CanvasControlsButton;
	public GameObject CanvasCustomization;
	public GameObject TouchControlsManager;

	[Header("Main Panel")]
	public TweenAlpha MainPanel;
	public GameObject ForwarGear;
	public GameObject ReverseGear;
	public GameObject Gas;
	public GameObject Brake;
	public GameObject EngineStartButton;
	public GameObject SeatBelt;
	/// <summary>
	/// Defaults to the forward gear. This class only declares the flag.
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
	public TweenScale CompleteCenterContainer;
	public TweenPosition CompleteBottomContainer;

	/// <summary>
	/// Being static, this flag keeps any value set by another script across scene loads until
	/// something clears it.
	/// </summary>
	[Header("Bools and Floats")]
	public static bool _GameComplete;

	[Header("Game Over Panel")]
	public TweenAlpha GameOverPanel;
	
	[Header("Quit Panel")]
	public TweenAlpha QuitPanel;

	private void Start()
	{
		MainPanel.PlayForward();
	}
	
	private void Update()
	{
	}
}
