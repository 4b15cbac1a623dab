using System;
using UnityEngine;

/// <summary>
/// The start: does the engine's part and no more. From a first launch it chooses a language on the
/// language screen, opens the main menu, takes the first-time cash, looks at the garage, selects
/// car 1, then plays level "21" with it and prints what the scripts wrote on their labels and in
/// PlayerPrefs. It sets no purchase flag.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Start();
		// The scripts log every frame; the example prints only what they leave on labels and in
		// PlayerPrefs.
		Debug.unityLogger.logEnabled = false;
		// A first launch: the menu sends the player to the language screen, where English is tapped.
		Application.LoadLevel(Scenes.Menu);
		Engine.Run(1);
		UnityEngine.Object.FindObjectOfType<LanguageScript>().SelectLanguage(1);
		Engine.Run(2);
		Console.WriteLine("Language screen: chose SL " + PlayerPrefs.GetInt("SL") + ", now in " + Application.loadedLevelName);

		var home = UnityEngine.Object.FindObjectOfType<HomeScript>();
		Console.WriteLine("Menu: cash label '" + home.CashLabel.text + "', first-time offer shown: " + (home.FirstTimeCash.tweenFactor == 1));
		home.FirstTimeCashButton();
		Engine.Run(1);
		Console.WriteLine("After first-time cash: " + home.CashLabel.text + " (CASH " + PlayerPrefs.GetInt("CASH") + ")");

		home.Garage();
		Engine.Run(1);
		Console.WriteLine("Garage car " + HomeScript.Carcounter + ": " + home.CarName.text);
		home.NextCarButton();
		Engine.Run(1);
		Console.WriteLine("Next car " + HomeScript.Carcounter + ": " + home.CarName.text + ", price " + home.CarPrice.text + ", locked: " + home.CarLock.enabled);
		home.PreviousCarButton();
		Engine.Run(1);
		home.SelectCarButton();
		Engine.Run(1);
		Console.WriteLine("Selected car " + HomeScript.SelectedCar + ": " + home.CarName.text + " (LASTSELECTEDCAR " + PlayerPrefs.GetInt("LASTSELECTEDCAR") + ")");

		Application.LoadLevel(21);
		Engine.Run(2);
		var level = UnityEngine.Object.FindObjectOfType<General>();
		Console.WriteLine("Level " + Application.loadedLevelName + ": player car '" + level.PlayerCar.name + "', timer " + level.GamePlayTimerText.text);
		level.GameEngineStartButton();
		Engine.Run(1);
		Console.WriteLine("Engine running: " + level.PlayerCar.GetComponent<RCC_CarControllerV3>().engineRunning);
		level.ParkingButton();
		Engine.Run(4);
		Console.WriteLine("Level complete: reward label '" + level.RewardLabel.text + "', CASH " + PlayerPrefs.GetInt("CASH") + ", GOLD " + PlayerPrefs.GetInt("GOLD") + ", Level22 " + PlayerPrefs.GetInt("Level22"));
	}
}
