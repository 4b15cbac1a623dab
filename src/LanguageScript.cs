using UnityEngine;

/// <summary>
/// The language selection screen's buttons. Each passes its language's number as
/// MainMenuScript reads SL; StartupManager opens the menu once the file is loaded.
/// </summary>
public class LanguageScript : MonoBehaviour {

	public void SelectLanguage (int language)
	{
		string[] files = { "English", "Dutch", "French", "Spanish", "Italian", "Russian", "Chinese", "Japanese", "Turkish" };
		PlayerPrefs.SetInt ("SL", language);
		PlayerPrefs.SetInt ("SELECT", 1);
		LocalizationManager.instance.LoadLocalizedText (files [language - 1] + ".json");
	}
}
