/*
 * Follows the startup path between the menu and language selection: with no language chosen, the
 * menu level sends play to language selection, and choosing one saves SL and SELECT and returns to
 * the menu with localization loaded. LocalizationManager stays a single instance across level
 * loads.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class StartupTests : Host
{
	[Fact]
	public void FirstLaunchChoosesALanguageThenOpensTheMenu()
	{
		Application.LoadLevel(Scenes.Menu);
		Engine.Run(0.5f);
		Assert.Equal(Scenes.LanguageSelect, Application.loadedLevel);

		// Language 2 is stored in SL and SELECT is set to 1; the menu is back within 0.1 s.
		Find<LanguageScript>().SelectLanguage(2);
		Engine.Run(0.1f);
		Assert.Equal(Scenes.Menu, Application.loadedLevel);
		Assert.Equal((2, 1), (PlayerPrefs.GetInt("SL"), PlayerPrefs.GetInt("SELECT")));
		Assert.True(LocalizationManager.instance.GetIsReady());
	}

	[Fact]
	public void NextLaunchOpensTheMenuWithTheSavedLanguage()
	{
		// Only French is there to load, so the manager is ready only if French is what was loaded.
		var folder = Directory.CreateTempSubdirectory().FullName;
		File.WriteAllText(Path.Combine(folder, "French.json"), "{\"language\": \"French\"}");
		// Streaming assets now point at a folder holding only French.json, and the finally
		// restores the default folder.
		Application.streamingAssetsPath = folder;
		try
		{
			Application.LoadLevel(Scenes.Menu);
			Find<LanguageScript>().SelectLanguage(3);
			Engine.Run(0.1f);

			// Scenes.Start begins a new launch, so the menu must stay and load French from the
			// saved choice.
			Scenes.Start();
			Application.LoadLevel(Scenes.Menu);
			Assert.Equal(Scenes.Menu, Application.loadedLevel);
			Assert.True(Find<LocalizationManager>().GetIsReady());
		}
		finally { Application.streamingAssetsPath = Path.Combine(System.AppContext.BaseDirectory, "StreamingAssets"); }
	}

	[Fact]
	public void MenuWithoutAChosenLanguageGoesToLanguageSelection()
	{
		Application.LoadLevel(Scenes.Menu);
		Assert.Equal(Scenes.LanguageSelect, Application.loadedLevel);
	}

	[Fact]
	public void LocalizationManagerKeepsOneInstanceAcrossLoads()
	{
		Application.LoadLevel(Scenes.LanguageSelect);
		var first = LocalizationManager.instance;
		Application.LoadLevel(Scenes.LanguageSelect);
		// A second load keeps the first manager rather than replacing it.
		Assert.Same(first, LocalizationManager.instance);
		Assert.True(first);
	}
}
