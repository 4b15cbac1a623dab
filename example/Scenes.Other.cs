using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>The credits: Credits with its music, and the text scrolling up from the start; its end calls OnTweenFinished.</summary>
	public static void BuildCredits()
	{
		var credits = Add<AudioSource>("Credits").gameObject.AddComponent<global::Credits>();
		var scroll = Add<TweenPosition>("CreditsText");
		scroll.from = new Vector3(0, -600, 0);
		scroll.to = new Vector3(0, 600, 0);
		scroll.duration = 20;
		scroll.playOnStart = true;
		scroll.onFinished = credits.OnTweenFinished;
	}

	/// <summary>Customization with its max-speed field; the car is left for it to find from the RCC camera.</summary>
	public static Customization BuildCustomization()
	{
		Customization customization = null;
		Engine.BuildScene(() =>
		{
			Add<RCC_Camera>("RCCCamera").playerCar = Add<RCC_CarControllerV3>("Car", "Player");
			customization = Add<Customization>("Customization");
			customization.maxSpeed = Add<InputField>("MaxSpeed");
		});
		return customization;
	}
}
