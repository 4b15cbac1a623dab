/*
 * Exercises the credits scene, the customization screen, the ObjectManager singleton and a few
 * play-services helpers by driving the engine through Host's Engine, Scenes and Find helpers. The
 * constructor seeds SELECT and SL first, because with SELECT unset the menu level sends play on to
 * language selection, as the startup tests show.
 */
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine;
using Xunit;

public class OtherTests : Host
{
	public OtherTests()
	{
		// A chosen language, so that level 0 stays on the menu.
		PlayerPrefs.SetInt("SELECT", 1);
		PlayerPrefs.SetInt("SL", 1);
	}

	[Fact]
	public void CreditsPlayMusicAndReturnToTheMenuWhenTheScrollEnds()
	{
		Time.timeScale = 0; // left paused by the scene before
		Application.LoadLevel(Scenes.Credits);
		Engine.Run(1f);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Find<AudioSource>().isPlaying);
		// After 1 + 18.5 = 19.5 s the credits are still running, and by 20.5 s the menu is loaded,
		// so the scroll ends between the two.
		Engine.Run(18.5f);
		Assert.Equal(Scenes.Credits, Application.loadedLevel);
		Engine.Run(1f);
		Assert.Equal(Scenes.Menu, Application.loadedLevel);
	}

	[Fact]
	public void EscapeLeavesTheCreditsForTheMenu()
	{
		Application.LoadLevel(Scenes.Credits);
		Engine.Step();
		Input.PressKey(KeyCode.Escape);
		Engine.Step();
		Assert.Equal(Scenes.Menu, Application.loadedLevel);
	}

	[Fact]
	public void CustomizationFindsTheCameraCarAndRoundTripsItsStats()
	{
		var c = Scenes.BuildCustomization();
		Engine.Step();
		Assert.Same(Find<RCC_Camera>().playerCar, c.car);
		c.SetCustomizationMode(true);
		Assert.True(c.car.customizationMode);
		Assert.Equal("220", c.maxSpeed.text);
		var menu = new GameObject("Menu");
		// OpenMenu toggles the object: a new GameObject starts active, so the first call hides it
		// and the second shows it again.
		c.OpenMenu(menu);
		Assert.False(menu.activeSelf);
		c.OpenMenu(menu);
		Assert.True(menu.activeSelf);

		c.maxSpeed.text = "150";
		c.SetMaximumSpeedByInputField(c.maxSpeed);
		c.SaveStats();
		// Overwriting the speed before loading proves that LoadStats reads the saved 150 back
		// instead of keeping the current value.
		c.car.maxspeed = 300;
		c.LoadStats();
		Assert.Equal(150f, c.car.maxspeed);
		Assert.Equal("150", c.maxSpeed.text);
	}

	[Fact]
	public void MaxSpeedTakesGoodTextAndDefaultsTo200()
	{
		var c = Scenes.BuildCustomization();
		Engine.Step();
		// Text that parses is used as is; text that does not, the empty field included, falls back
		// to 200, and the field is rewritten with the value used.
		foreach (var (text, speed) in new[] { ("180.5", 180.5f), ("fast", 200f), ("", 200f) })
		{
			c.maxSpeed.text = text;
			c.SetMaximumSpeedByInputField(c.maxSpeed);
			Assert.Equal(speed, c.car.maxspeed);
			Assert.Equal(speed.ToString(), c.maxSpeed.text);
		}
	}

	[Fact]
	public void ObjectManagerKeepsTheFirstCopyAcrossALevelLoad()
	{
		ObjectManager last = null;
		// Every load adds a fresh ObjectManager, and last always holds the newest one.
		Engine.SceneLoader = level => last = Scenes.Add<ObjectManager>("ObjectManager");
		Application.LoadLevel(21);
		var first = ObjectManager.instance;
		Assert.Same(last, first);
		Application.LoadLevel(22);
		Assert.Same(first, ObjectManager.instance);
		Assert.True(first);
		// A destroyed Unity object compares false, so the second copy was removed and the first
		// one kept.
		Assert.False(last);
	}

	[Fact]
	public void PlayerCarriesItsProfile()
	{
		var player = new Player("Ann", "p-7", "http://127.0.0.1/ann.png");
		PlayGamesUserProfile profile = player;
		Assert.Equal(("Ann", "p-7", "http://127.0.0.1/ann.png"), (profile.userName, profile.id, profile.AvatarURL));
	}

	[Fact]
	public void OnlyPositiveStatusCodesAreSuccess()
	{
		// Every enum member is checked, so zero and all negative codes must count as failures.
		foreach (ResponseStatus status in System.Enum.GetValues(typeof(ResponseStatus)))
			Assert.Equal((int)status > 0, CommonTypesUtil.StatusIsSuccess(status));
	}
}
