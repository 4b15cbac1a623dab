/*
 * Works the menu scene's HomeScript the way a player would. Open seeds the SELECT and SL keys,
 * loads the menu and runs 1.1 seconds in 0.1-second steps so start-up tweens settle. Tap calls a
 * public HomeScript method by name through reflection and lets its tweens finish the same way.
 * Shown, Locked and Modal read the result: every TweenAlpha panel's alpha, the garage's lock
 * widgets, and whether the main buttons' colliders still take presses. State lives in PlayerPrefs
 * keys (CASH, GOLD, CARn, COLORn, CARnPAINT) and in the static HomeScript.Carcounter and
 * SelectedCar; the ad networks are steered by their static no-fill and skip switches.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>The main menu and garage, run from a loaded menu scene, buttons pressed as the UI does.</summary>
public class MenuTests : Host
{
	/// <summary>
	/// Set by Open and BackFromAWonLevel; every helper reads it, so one of them must run first.
	/// </summary>
	HomeScript home;

	void Open()
	{
		PlayerPrefs.SetInt("SELECT", 1);
		PlayerPrefs.SetInt("SL", 1);
		Application.LoadLevel(Scenes.Menu);
		Engine.Run(1.1f, 0.1f);
		home = Find<HomeScript>();
	}

	/// <summary>Presses the named button and lets its tweens finish.</summary>
	void Tap(string button)
	{
		// GetMethod looks up public methods only. A name it does not find returns null, and the
		// Invoke then throws, failing the test.
		typeof(HomeScript).GetMethod(button).Invoke(home, null);
		Engine.Run(1.1f, 0.1f);
	}

	static float Alpha(TweenAlpha t) => t.GetComponent<UIPanel>().alpha;

	/// <summary>The named panel is the only one shown.</summary>
	void Shown(string panel)
	{
		// Covers every TweenAlpha field of HomeScript, so a newly added panel is checked too. The
		// named panel must be at alpha 1 and all others at 0, and the field name labels a failure.
		foreach (var f in typeof(HomeScript).GetFields().Where(f => f.FieldType == typeof(TweenAlpha)))
			Assert.True((f.Name == panel ? 1 : 0) == Alpha((TweenAlpha)f.GetValue(home)), f.Name);
	}

	void Locked(bool locked)
	{
		// A locked car shows the lock, its price and the unlock button. An owned car shows select
		// instead and slides the paint bar in (tweenFactor 1).
		Assert.Equal(locked, home.CarLock.enabled);
		Assert.Equal(locked, home.CarPriceSprite.enabled);
		Assert.Equal(locked, home.UnlockButton.activeSelf);
		Assert.Equal(!locked, home.SelectButton.activeSelf);
		Assert.Equal(locked ? 0 : 1, home.LeftBarPaintWidget.tweenFactor);
	}

	void Modal(bool on)
	{
		// While a modal panel is open the colliders of Play, LeaderBoard and AutoGarage are off,
		// so presses behind the panel are ignored.
		foreach (var button in new[] { home.Play, home.LeaderBoard, home.AutoGarage })
			Assert.Equal(!on, button.GetComponent<BoxCollider>().enabled);
	}

	/// <summary>
	/// A reward button counts as available when its collider is enabled.
	/// </summary>
	static bool On(Component button) => button.GetComponent<BoxCollider>().enabled;

	[Fact]
	public void MenuOpensOnTheMainPanelWithTheAdNetworksStarted()
	{
		Open();
		Shown("MainPanel");
		Assert.Equal(0, home.DailyBonusPanel.alpha);
		// On a fresh start car 1 is owned, the first-time cash offer shows and volume defaults to
		// 0.5. Every network has an ad loaded and StartApp's splash has shown once.
		Assert.Equal(1, PlayerPrefs.GetInt("CAR1"));
		Assert.Equal(1, home.FirstTimeCash.tweenFactor);
		Assert.Equal(0.5f, home.SoundSlider.value);
		Assert.True(admob.Admob.Instance().isInterstitialReady() && admob.Admob.Instance().isRewardedVideoReady());
		Assert.True(Heyzap.HeyzapAds.Started && Heyzap.HZInterstitialAd.IsAvailable());
		Assert.True(StartApp.StartAppWrapper.isAdLoaded() && Vungle.isAdvertAvailable("YOUR_VUNGLE_PLACEMENT_ID"));
		Assert.Equal(1, StartApp.StartAppWrapper.SplashShows);
	}

	[Fact]
	public void FirstTimeCashPaysOnceAndIsNotOfferedAgain()
	{
		Open();
		// The offer pays 1000 cash once and records FIRSTTIME. Reopening keeps it hidden and
		// restores the saved volume.
		Tap("FirstTimeCashButton");
		Assert.Equal(0, home.FirstTimeCash.tweenFactor);
		Assert.Equal(1, PlayerPrefs.GetInt("FIRSTTIME"));
		PlayerPrefs.SetFloat("VOLUME", 0.2f);
		Open();
		Assert.Equal(0, home.FirstTimeCash.tweenFactor);
		Assert.Equal("$ 1000", home.CashLabel.text);
		Assert.Equal(0.2f, home.SoundSlider.value);
	}

	[Fact]
	public void EveryFrameShowsTheBalancesAndAppliesTheVolume()
	{
		Open();
		PlayerPrefs.SetInt("CASH", 5);
		PlayerPrefs.SetInt("GOLD", 7);
		home.SoundSlider.value = 0.3f;
		// Each frame copies the PlayerPrefs balances to the labels and the slider's value to the
		// listener and to VOLUME.
		Engine.Step();
		Assert.Equal(("$ 5", "$ 5", "  7"), (home.CashLabel.text, home.GaragePanelCashLabel.text, home.GoldLabel.text));
		Assert.Equal((0.3f, 0.3f), (AudioListener.volume, PlayerPrefs.GetFloat("VOLUME")));
	}

	[Fact]
	public void MissionPagesOpenMoveAndClose()
	{
		Open();
		Tap("PlayButton");
		Shown("MissionsModePanel");
		foreach (var mode in new[] { "Starter", "Time", "Hard", "HardCore" })
		{
			// Close-button names differ by mode: Time and Hard insert "Level", as in
			// CloseTimeModeLevelTwoButton, while Starter gives CloseStarterModeOneButton.
			var close = "Close" + mode + "Mode" + (mode == "Time" || mode == "Hard" ? "Level" : "");
			foreach (var page in new[] { "One", "Two" })
			{
				Tap(mode + "ModeButton");
				Shown(mode + "ModePanelOne");
				Tap("Next" + mode + "ModeLevelButton");
				Shown(mode + "ModePanelTwo");
				// On page one the test also goes back with Previous before closing; on page two it
				// closes from page two.
				if (page == "One") { Tap("Previous" + mode + "ModeLevelButton"); Shown(mode + "ModePanelOne"); }
				Tap(close + page + "Button");
				Shown("MissionsModePanel");
			}
		}
		Tap("CloseMissionModeButton");
		Shown("MainPanel");
		// Closing the mission screen shows StartApp's interstitial exactly once over all this
		// navigation.
		Assert.Equal(1, StartApp.StartAppWrapper.Shows);
	}

	[Fact]
	public void GarageOpensOnCarOneAndShowsEachCarsSidePanel()
	{
		Open();
		// CAR6 is marked owned so an owned car other than car 1 can be checked later.
		PlayerPrefs.SetInt("CAR6", 1);
		Tap("Garage");
		Shown("GaragePanel");
		Assert.Equal((1, 1), (HomeScript.Carcounter, home.PointsCounter));
		Assert.True(home.mainCamera.activeSelf && home.Cars[1].activeSelf && home.GarageModel.activeSelf);
		Assert.Same(home.Points[1].transform, home.mainCamera.GetComponent<SmoothFollowMain>().target);
		Assert.Equal(("Mini Hatch", 0.2f, 0.3f, 0.4f), (home.CarName.text, home.SpeedBar.fillAmount, home.AccelerationBar.fillAmount, home.BrakeBar.fillAmount));
		Locked(false);
		Tap("NextCarButton");
		// Car 2 is locked at $ 8,000, the price formatted with a thousands separator.
		Assert.Equal(("Chevrolet Camaro", "$ 8,000"), (home.CarName.text, home.CarPrice.text));
		Locked(true);
		// Four more presses reach car 6, which is owned, so it shows no price and no lock.
		for (int i = 0; i < 4; i++) Tap("NextCarButton");
		Assert.Equal(("Mercedes-AMG SLS", ""), (home.CarName.text, home.CarPrice.text));
		Locked(false);
	}

	[Fact]
	public void UnlockingCarTwoTakesItsPriceAndSetsTheAchievement()
	{
		General.achievement7 = false;
		Open();
		Tap("Garage");
		Tap("NextCarButton");
		PlayerPrefs.SetInt("CASH", 9000);
		Tap("UnlockCarButton");
		// 9000 cash minus car 2's 8000 leaves 1000.
		Assert.Equal((1000, 1), (PlayerPrefs.GetInt("CASH"), PlayerPrefs.GetInt("CAR2")));
		Assert.True(General.achievement7 && home.ConfettiParticles.activeSelf);
		Locked(false);
	}

	[Fact]
	public void CarsCostCashOrGoldAndShortOfEitherNothingIsTaken()
	{
		Open();
		Tap("Garage");
		// Prices for cars 2 to 11. A price under 1000 is in gold and shows as "30 GOLD"; the rest
		// are cash and show as "$ 8,000".
		var prices = new[] { 8000, 10000, 18000, 25000, 30, 35000, 45000, 60000, 80, 120 };
		for (int car = 2; car <= 11; car++)
		{
			Tap("NextCarButton");
			int price = prices[car - 2];
			bool gold = price < 1000;
			var coin = gold ? "GOLD" : "CASH";
			Assert.Equal(gold ? price + " GOLD" : "$ " + price.ToString("N0", CultureInfo.InvariantCulture), home.CarPrice.text);
			// The other currency would pay for any car: only the price's own may be taken.
			PlayerPrefs.SetInt("CASH", gold ? 99999 : price - 1);
			PlayerPrefs.SetInt("GOLD", gold ? price - 1 : 999);
			// Short by one, nothing is taken, the car stays locked and the buy-cash panel opens.
			// With exactly the price the balance drops to zero, the car is owned and the other
			// currency is untouched. For car 6 at 30 gold: 29 gold with 99999 cash buys nothing,
			// while 30 gold buys it and the cash stays at 99999.
			Tap("UnlockCarButton");
			Assert.Equal((price - 1, 0, 1f), (PlayerPrefs.GetInt(coin), PlayerPrefs.GetInt("CAR" + car), home.PurchaseCash.tweenFactor));
			Tap("ClosePurchaseCashGarage");
			PlayerPrefs.SetInt(coin, price);
			Tap("UnlockCarButton");
			Assert.Equal((0, 1, 0f), (PlayerPrefs.GetInt(coin), PlayerPrefs.GetInt("CAR" + car), home.PurchaseCash.tweenFactor));
			Assert.Equal(gold ? 99999 : 999, PlayerPrefs.GetInt(gold ? "CASH" : "GOLD"));
		}
	}

	[Fact]
	public void SelectingAnOwnedCarSavesItAndReturnsToTheMenu()
	{
		Open();
		PlayerPrefs.SetInt("CAR3", 1);
		Tap("Garage");
		Tap("NextCarButton");
		Tap("NextCarButton");
		Tap("SelectCarButton");
		// Two presses from car 1 reach the owned car 3. Selecting it sets the static choice and
		// LASTSELECTEDCAR, then returns to the main panel with the error hidden.
		Assert.Equal((3, 3), (HomeScript.SelectedCar, PlayerPrefs.GetInt("LASTSELECTEDCAR")));
		Shown("MainPanel");
		Assert.False(home.Error.enabled || home.TouchManager.activeSelf);
	}

	[Fact]
	public void NextAndPreviousWrapAndALockedCarShowsTheErrorForTwoSeconds()
	{
		Open();
		Tap("Garage");
		Tap("PreviousCarButton");
		// Previous from car 1 wraps to car 11 (120 GOLD), and Next from car 11 wraps back to car
		// 1.
		Assert.Equal((11, "120 GOLD"), (HomeScript.Carcounter, home.CarPrice.text));
		Tap("NextCarButton");
		Assert.Equal((1, "Mini Hatch"), (HomeScript.Carcounter, home.CarName.text));
		Tap("PreviousCarButton");
		// Selecting the locked car 11 shows the error, still on at 1.9 seconds and off by 2.1.
		// Nothing is saved and the garage stays open.
		home.SelectCarButton();
		Engine.Run(1.9f);
		Assert.True(home.Error.enabled);
		Assert.False(PlayerPrefs.HasKey("LASTSELECTEDCAR"));
		Shown("GaragePanel");
		Engine.Run(0.2f);
		Assert.False(home.Error.enabled);
	}

	[Fact]
	public void PaintPreviewsEveryColourAndBuysOrSavesOwnedOnes()
	{
		Open();
		Tap("Garage");
		Tap("PaintButton");
		Assert.True(home.ColorPalletPaintWidget.activeSelf);
		Assert.Equal(0, home.LeftBarPaintWidget.tweenFactor);
		var car = home.Cars[1].GetComponent<MainCarScript>();
		for (int i = 1; i <= 10; i++)
		{
			// SelectColor01 to SelectColor10 each put Colors[i-1] on the body. Only colour 1 hides
			// the buy button, and previewing saves nothing.
			typeof(HomeScript).GetMethod("SelectColor" + i.ToString("D2")).Invoke(home, null);
			Assert.Same(car.Colors[i - 1], car.body.GetComponent<MeshRenderer>().sharedMaterial);
			Assert.Equal(i > 1, home.BuyColorButton.activeSelf);
		}
		Assert.Equal(0, PlayerPrefs.GetInt("CAR1PAINT"));
		// Colour 10 is previewed, not owned: buying takes 50 and saves it.
		PlayerPrefs.SetInt("CASH", 60);
		Tap("ColorBuyButton");
		// Buying colour 10 for 50 leaves 60 - 50 = 10 cash. COLOR10 counts from one, while
		// CAR1PAINT stores the zero-based index 9.
		Assert.Equal((10, 1, 9), (PlayerPrefs.GetInt("CASH"), PlayerPrefs.GetInt("COLOR10"), PlayerPrefs.GetInt("CAR1PAINT")));
		Assert.False(home.ColorPalletPaintWidget.activeSelf || home.BuyColorButton.activeSelf);
		Assert.Equal(1, home.LeftBarPaintWidget.tweenFactor);
		// Too little cash: nothing taken, the buy-cash panel opens.
		home.SelectColor04();
		Tap("ColorBuyButton");
		Assert.Equal((10, 0, 9, 1f), (PlayerPrefs.GetInt("CASH"), PlayerPrefs.GetInt("COLOR4"), PlayerPrefs.GetInt("CAR1PAINT"), home.PurchaseCash.tweenFactor));
		// An owned colour is saved at once.
		PlayerPrefs.SetInt("COLOR5", 1);
		home.SelectColor05();
		// Colour 5 is stored as index 4.
		Assert.Equal((4, false), (PlayerPrefs.GetInt("CAR1PAINT"), home.BuyColorButton.activeSelf));
	}

	[Fact]
	public void FreeCashFromAStaticAdAndFromEachVideoNetwork()
	{
		Open();
		admob.Admob.NoFill = true;
		Tap("StaticAdButton");
		// The static ad shows StartApp's ad, pays 50, starts a countdown whose label reads 119 and
		// disables both static buttons.
		Assert.Equal((1, 50, "119"), (StartApp.StartAppWrapper.Shows, PlayerPrefs.GetInt("CASH"), home.staticadLabel1.text));
		Assert.False(On(home.StaticAd1) || On(home.StaticAd2));
		// Heyzap has no video yet: AdMob plays (and pays on start); the press fetches Heyzap's.
		home.ViewVideoAd();
		// The AdMob video pays 250, so 50 + 250 = 300, and both video buttons go off; the Heyzap
		// video then adds 250 for 550.
		Assert.Equal((1, 300), (admob.Admob.Instance().RewardedShows, PlayerPrefs.GetInt("CASH")));
		Assert.False(On(home.VideoAd1) || On(home.VideoAd2));
		Heyzap.HeyzapAds.NoFill = true;
		home.ViewVideoAd();
		Assert.Equal((1, 550), (Heyzap.HZIncentivizedAd.Shows, PlayerPrefs.GetInt("CASH")));
		// Neither has one now: Unity Ads plays.
		home.ViewVideoAd();
		Assert.Equal(new[] { "rewardedVideoZone" }, Advertisement.Shown);
		// The Unity Ads video pays 250 like the others, bringing the total to 800.
		Assert.Equal(800, PlayerPrefs.GetInt("CASH"));
	}

	[Fact]
	public void SkippedOrFailedVideosPayNothing()
	{
		admob.Admob.NoFill = true;
		Open();
		Advertisement.SkipNext = true;
		home.ViewVideoAd();
		Heyzap.HZIncentivizedAd.UserSkips = true;
		Heyzap.HeyzapAds.NoFill = true;
		home.ViewVideoAd();
		// Unity has no fill now: this show fails.
		Advertisement.NoFill = true;
		home.ViewVideoAd();
		// Three presses produce one Unity show and one Heyzap show, both skipped, and a third show
		// that fails for lack of fill. No cash is paid and the video buttons stay enabled.
		Assert.Equal((0, 1, 1), (PlayerPrefs.GetInt("CASH"), Advertisement.Shown.Count, Heyzap.HZIncentivizedAd.Shows));
		Assert.True(On(home.VideoAd1) && On(home.VideoAd2));
	}

	[Fact]
	public void RewardButtonsComeBackAfter120And500Seconds()
	{
		Open();
		home.StaticAdButton();
		home.ViewVideoAd();
		// The static cooldown is 120 seconds and the video one 500. After 119 seconds both static
		// labels read 1. At 121 the static buttons are back, and the video label reads 500 - 121 =
		// 379. Another 380 seconds pass 500 and bring the video buttons back.
		Engine.Run(119, 1);
		Assert.Equal(("1", "1"), (home.staticadLabel1.text, home.staticadLabel2.text));
		Assert.False(On(home.StaticAd1) || On(home.StaticAd2));
		Engine.Run(2, 1);
		Assert.True(On(home.StaticAd1) && On(home.StaticAd2));
		Assert.Equal(("50 $", "$ 50", "379", "379"), (home.staticadLabel1.text, home.staticadLabel2.text, home.videoAdLabel1.text, home.videoAdLabel2.text));
		Assert.False(On(home.VideoAd1) || On(home.VideoAd2));
		Engine.Run(380, 1);
		Assert.True(On(home.VideoAd1) && On(home.VideoAd2));
		Assert.Equal(("250 $", "250 $"), (home.videoAdLabel1.text, home.videoAdLabel2.text));
	}

	[Fact]
	public void AdsOffShowNoStartAppOrVungleAd()
	{
		PlayerPrefs.SetInt("ADSUNLOCK", 1);
		Open();
		Tap("PlayButton");
		Tap("CloseMissionModeButton");
		Tap("QuitButton");
		// With ADSUNLOCK set, opening the menu, the mission screen and the quit panel shows no
		// StartApp splash or interstitial and no Vungle ad.
		Assert.Equal((0, 0, 0), (StartApp.StartAppWrapper.SplashShows, StartApp.StartAppWrapper.Shows, Vungle.Played.Count));
	}

	[Fact]
	public void ShopSettingsQuitLinksCreditsAndDailyBonus()
	{
		Open();
		Tap("ShopButton");
		Modal(true);
		// Each sub-panel replaces the shop panel, and its close button brings the shop back; the
		// names are used as HomeScript declares them.
		foreach (var (open, close, panel) in new[] { ("Gold", "CloseGold", home.GoldPackPanel), ("Cash", "CloseCash", home.CashPackPanel),
			("Items", "CloseItemsh", home.ItemPacksPanel), ("Bunles", "CloseBundles", home.BundlesPanel), ("Levels", "CloseLevels", home.LevelsPanel) })
		{
			Tap(open + "Button");
			Assert.Equal((0f, 1f), (home.ShopPanel.tweenFactor, panel.tweenFactor));
			Tap(close + "Button");
			Assert.Equal((1f, 0f), (home.ShopPanel.tweenFactor, panel.tweenFactor));
		}
		Tap("CloseShopPanelButton");
		Assert.Equal(0, home.ShopPanel.tweenFactor);
		Modal(false);
		// In the menu, low is quality 1, medium 3 and high 5. Picking one closes settings and
		// re-enables the main buttons.
		foreach (var (quality, level) in new[] { ("LowQuality", 1), ("MediumQuality", 3), ("HighQuality", 5) })
		{
			Tap("SettingsButton");
			Assert.Equal(1, Alpha(home.SettingsPanel));
			Modal(true);
			Tap(quality);
			Assert.Equal((level, 0f), (QualitySettings.GetQualityLevel(), Alpha(home.SettingsPanel)));
			Modal(false);
		}
		Tap("QuitButton");
		// The quit panel opens together with one Vungle ad.
		Assert.Equal((1f, 1), (Alpha(home.QuitPanel), Vungle.Played.Count));
		Modal(true);
		Tap("NoButton");
		Assert.Equal(0, Alpha(home.QuitPanel));
		Modal(false);
		home.YesButton();
		Assert.Equal(1, Application.QuitRequests);
		home.PrivacyPolicyButton();
		home.MoreButton();
		home.RateButton();
		// Privacy, More and Rate open three different URLs.
		Assert.Equal(3, Application.OpenedURLs.Distinct().Count());
		Tap("DailyBonusButton");
		Assert.Equal((1f, 1f), (home.DailyBonusPanel.alpha, home.DailyBonusSprite.tweenFactor));
		home.CreditsButton();
		Assert.Equal(Scenes.Credits, Application.loadedLevel);
	}

	[Fact]
	public void GarageCameraFliesBetweenPointsAndFollowsAndZooms()
	{
		Open();
		Tap("Garage");
		var move = home.mainCamera.GetComponent<CameraTransitionScript>();
		var follow = home.mainCamera.GetComponent<SmoothFollowMain>();
		var camera = home.mainCamera.transform;
		Assert.Equal((true, false), (move.Next.activeSelf, move.Previous.activeSelf));
		var from = Vector3.Distance(camera.position, home.Points[2].transform.position);
		// NextButton retargets the follow script to point 2, but the camera flies there itself
		// with following off. In 0.2 seconds it closes 3.5 to 4.5 units; by 2 seconds following is
		// back and both arrows show.
		move.NextButton();
		Assert.Same(home.Points[2].transform, follow.target);
		Engine.Run(0.2f);
		Assert.False(follow.enabled);
		Assert.InRange(from - Vector3.Distance(camera.position, home.Points[2].transform.position), 3.5f, 4.5f);
		Engine.Run(2);
		Assert.True(follow.enabled);
		Assert.Equal((true, true), (move.Next.activeSelf, move.Previous.activeSelf));
		// Nine more flights reach point 11, where the Next arrow hides.
		for (int point = 3; point <= 11; point++) { move.NextButton(); Engine.Run(2); }
		Assert.Equal((false, true), (move.Next.activeSelf, move.Previous.activeSelf));
		// With no target the follow camera takes the "Camera"-tagged object, damped.
		follow.target = null;
		Engine.Step();
		Assert.Equal("GarageView", follow.target.name);
		// After one damped step y lies between 6.01 and 6.99, short of 6; ten seconds settle the
		// camera at (0, 6, -10).
		Assert.InRange(camera.position.y, 6.01f, 6.99f);
		Engine.Run(10);
		Assert.True(Vector3.Distance(new Vector3(0, 6, -10), camera.position) < 0.1f);
		// Pinch: fingers apart narrow the view, together widen it, within 20..80.
		foreach (var (spread, fov) in new[] { (50f, 55f), (-200f, 75f), (-200f, 80f), (100f, 70f) })
		{
			// Each step changes the view by a tenth of the spread, with the opposite sign. A
			// spread of 50 narrows 60 to 55, -200 widens it to 75, the next -200 stops at 80, and
			// 100 narrows it to 70.
			Input.SetTouches(new Touch(), new Touch { position = new Vector2(100, 0), deltaPosition = new Vector2(spread, 0) });
			Engine.Step();
			Assert.Equal(fov, home.mainCamera.GetComponent<Camera>().fieldOfView, 3);
		}
		// Six more spreads of 100 from 70 would reach 10, but the floor holds the view at 20.
		for (int i = 0; i < 6; i++) { Input.SetTouches(new Touch(), new Touch { position = new Vector2(100, 0), deltaPosition = new Vector2(100, 0) }); Engine.Step(); }
		Assert.Equal(20, home.mainCamera.GetComponent<Camera>().fieldOfView);
	}

	/// <summary>
	/// Builds a scene holding a car with script T for the given index and lets it run one frame. It
	/// reads the public body field by reflection, so one helper serves all three car scripts.
	/// </summary>
	static string Paint<T>(int index) where T : MonoBehaviour, new()
	{
		GameObject car = null;
		Engine.BuildScene(() => car = Scenes.Car<T>(index));
		Engine.Step();
		var body = (GameObject)typeof(T).GetField("body").GetValue(car.GetComponent<T>());
		return body.GetComponent<MeshRenderer>().sharedMaterial.name;
	}

	[Fact]
	public void SavedPaintGoesOnEachCarAtStartAndCarColourFollowsTheFlags()
	{
		// CAR3PAINT set to 4 gives car 3 "Colour 5" in each of the three car scripts. Car 4 has no
		// saved paint and keeps "Factory paint".
		PlayerPrefs.SetInt("CAR3PAINT", 4);
		foreach (var paint in new Func<int, string>[] { Paint<MainCarScript>, Paint<CarScript>, Paint<GameCarScript> })
			Assert.Equal(("Colour 5", "Factory paint"), (paint(3), paint(4)));

		var textures = Enumerable.Range(0, 11).Select(i => new Material { name = "CC " + i }).ToArray();
		MeshRenderer renderer = null;
		Engine.BuildScene(() =>
		{
			renderer = Scenes.Add<MeshRenderer>("Colour car");
			renderer.gameObject.AddComponent<CarColourScript>().Texture = textures;
		});
		Engine.Step();
		// With no CC flag set the renderer takes texture 0; setting CC5 gives texture 5.
		Assert.Same(textures[0], renderer.sharedMaterial);
		PlayerPrefs.SetInt("CC5", 1);
		Engine.Step();
		Assert.Same(textures[5], renderer.sharedMaterial);
		// The first flag set wins.
		PlayerPrefs.SetInt("CC2", 1);
		Engine.Step();
		// With both CC2 and CC5 set, the result is textures[1].
		Assert.Same(textures[1], renderer.sharedMaterial);
	}

	/// <summary>Opens the menu, wins level 21 with car 1 and goes back by the level's Main Menu button.</summary>
	void BackFromAWonLevel()
	{
		// A won level leaves timeScale at 0, so the tests that use this check that the menu still
		// pays and animates after coming back.
		Open();
		HomeScript.SelectedCar = 1;
		Application.LoadLevel(21);
		Engine.Step();
		Find<General>().ParkingButton();
		Engine.Run(4);
		Assert.Equal(0, Time.timeScale);
		Find<General>().MainMenuButton();
		Engine.Run(1.1f, 0.1f);
		home = Find<HomeScript>();
	}

	[Fact]
	public void BackFromALevelOneAdMobVideoPaysOnce()
	{
		BackFromAWonLevel();
		int cash = PlayerPrefs.GetInt("CASH");
		home.ViewVideoAd();
		Assert.Equal(1, admob.Admob.Instance().RewardedShows);
		// After coming back, one AdMob video pays 250, exactly once.
		Assert.Equal(cash + 250, PlayerPrefs.GetInt("CASH"));
	}

	[Fact]
	public void BackFromALevelTheMenuRunsInTime()
	{
		BackFromAWonLevel();
		Tap("Garage");
		var camera = home.mainCamera.transform;
		var from = Vector3.Distance(camera.position, home.Points[2].transform.position);
		home.mainCamera.GetComponent<CameraTransitionScript>().NextButton();
		Engine.Run(0.2f);
		// The camera flight covers the same distance as in a fresh menu, and the locked-car error
		// clears within 2.1 seconds, although the level had stopped time.
		Assert.InRange(from - Vector3.Distance(camera.position, home.Points[2].transform.position), 3.5f, 4.5f);
		home.NextCarButton();
		home.SelectCarButton();
		Engine.Run(2.1f);
		Assert.False(home.Error.enabled);
	}

	[Fact]
	public void ANewLaunchDrivesTheLastSelectedCar()
	{
		PlayerPrefs.SetInt("LASTSELECTEDCAR", 4);
		HomeScript.SelectedCar = 0; // as a new process starts
		Open();
		Application.LoadLevel(21);
		Engine.Step();
		// The new launch drives car 4, the one saved in LASTSELECTEDCAR.
		Assert.Equal("Car 4", Find<General>().PlayerCar.name);
	}

	[Fact]
	public void DailyBonusButtonOpensAPanelThatPaysTheDay()
	{
		Open();
		PlayerPrefs.SetInt("DAYNUMBER", 2);
		Tap("DailyBonusButton");
		var bonus = home.DailyBonusPanel.GetComponent<DailyBonus>();
		// With DAYNUMBER at 2 the panel offers $ 100, and its own button pays it.
		Assert.Equal((1f, "$ 100"), (home.DailyBonusPanel.alpha, bonus.dailyrewardLabell.text));
		bonus.DailyBonusButton();
		Assert.Equal(100, PlayerPrefs.GetInt("CASH"));
	}

	[Fact]
	public void TwoUnityOnlyVideoPressesEachPay()
	{
		Open();
		admob.Admob.NoFill = Heyzap.HeyzapAds.NoFill = true;
		admob.Admob.Instance().loadRewardedVideo("");
		home.ViewVideoAd();
		home.ViewVideoAd();
		// With AdMob and Heyzap unfilled and AdMob reloaded empty, both presses play Unity videos,
		// and each pays 250, 500 in all.
		Assert.Equal((2, 500), (Advertisement.Shown.Count, PlayerPrefs.GetInt("CASH")));
	}
}
