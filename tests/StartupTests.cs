using System.IO;
using UnityEngine;
using Xunit;

public class StartupTests : Host
{
	[Fact]
	public void StartupWaitsForALanguageThenLoadsTheMenu()
	{
		Application.LoadLevel(Scenes.LanguageSelect);
		Engine.Run(0.5f);
		Assert.Equal(Scenes.LanguageSelect, Application.loadedLevel);

		// The language screen's choice, as it is saved for the next launch.
		PlayerPrefs.SetInt("SELECT", 1);
		PlayerPrefs.SetInt("SL", 1);
		LocalizationManager.instance.LoadLocalizedText("English.json");
		Engine.Run(0.1f);
		Assert.Equal(Scenes.Menu, Application.loadedLevel);
	}

	[Fact]
	public void MenuLoadsTheLanguageFileThatSlNames()
	{
		var folder = Directory.CreateTempSubdirectory().FullName;
		File.WriteAllText(Path.Combine(folder, "French.json"), "{\"language\": \"French\"}");
		Application.streamingAssetsPath = folder;
		PlayerPrefs.SetInt("SELECT", 1);
		try
		{
			foreach (var sl in new[] { 3, 1, 0 })
			{
				PlayerPrefs.SetInt("SL", sl);
				Application.LoadLevel(Scenes.Menu);
				Assert.Equal(sl == 3, Find<LocalizationManager>().GetIsReady());
				Assert.Equal(Scenes.Menu, Application.loadedLevel);
				Object.Destroy(Find<LocalizationManager>().gameObject);
			}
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
		Assert.Same(first, LocalizationManager.instance);
		Assert.True(first);
	}
}
