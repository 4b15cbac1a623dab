/*
 * Tests the ad, native-ad, ad-network and billing scripts by building their scenes through Scenes,
 * stepping frames with Engine.Step or Engine.Run, and then reading the flags and counters that the
 * scripts and network classes expose. Each test gets its own FeedServer on a free loopback port.
 * The server serves a four-placement XML feed with one-byte images and counts every request it
 * receives. The LanteVexADS and AppInstallAD flags are static, so they outlive a test: the
 * constructor clears them before the test and the explicit Dispose clears them again after it,
 * then calls Dispose().
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using admob;
using GoogleMobileAds.Api;
using Heyzap;
using OnePF;
using StartApp;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class AdTests : Host, IDisposable
{
	// The web-ad feed on a listener on 127.0.0.1: the XML and four images, one byte each.
	sealed class FeedServer : IDisposable
	{
		readonly HttpListener listener = new HttpListener();
		public readonly string Root;
		public int Requests;

		public FeedServer()
		{
			// Binding port 0 lets the system pick an unused port. Its number goes into Root, and
			// the socket is then released so that HttpListener can take the same port.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			Root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
			probe.Stop();
			// Each image holds one byte equal to its number, so "3.png" serves {3}. The first test
			// relies on this to check that placement i received image i+1.
			var files = Enumerable.Range(1, 4).ToDictionary(i => i + ".png", i => new[] { (byte)i });
			// The placements appear in the order 1 to 4. Entry i carries the image at Root +
			// i.png, heading Hi, body Bi and link Li, which lets the tests tell the placements
			// apart.
			files["feed.xml"] = System.Text.Encoding.UTF8.GetBytes("<ads><game_version>1.7</game_version><moregames_link>more</moregames_link>" +
				string.Concat(Enumerable.Range(1, 4).Select(i => $"<ad_placement><image_url>{Root}{i}.png</image_url><heading_text>H{i}</heading_text>" +
				$"<body_text>B{i}</body_text><game_link>L{i}</game_link></ad_placement>")) + "</ads>");
			listener.Prefixes.Add(Root);
			listener.Start();
			// The loop serves one request at a time until Dispose closes the listener. At that
			// point GetContextAsync throws, and the catch ends the task.
			Task.Run(async () =>
			{
				while (true)
				{
					HttpListenerContext c;
					try { c = await listener.GetContextAsync(); } catch { return; }
					// The count covers every request, including those answered with 404.
					// Interlocked is used because this loop runs on a pool thread while the test
					// thread reads Requests.
					Interlocked.Increment(ref Requests);
					// The key is the URL path without its leading slash, so "/feed.xml" maps to
					// "feed.xml". A path with no file, such as missing.xml, gets a 404.
					if (files.TryGetValue(c.Request.Url.AbsolutePath.TrimStart('/'), out var body)) c.Response.OutputStream.Write(body);
					else c.Response.StatusCode = 404;
					c.Response.Close();
				}
			});
		}

		public void Dispose() { listener.Close(); }
	}

	readonly FeedServer server = new FeedServer();
	InappPurchases billing;

	public AdTests() { LanteVexADS.once = LanteVexADS.adsAreReady = false; }

	void IDisposable.Dispose()
	{
		server.Dispose();
		LanteVexADS.once = LanteVexADS.adsAreReady = AppInstallAD.adLoaded = false;
		if (billing) UnityEngine.Object.Destroy(billing.gameObject); // its billing handlers are static events
		Dispose();
	}

	// Steps frames (bounded) until the feed loader has finished.
	static void WaitForFeed()
	{
		// The loop allows at most 1000 frames with a 5 ms sleep after each, roughly 5 s of wall
		// time. This gives the download room to finish, and the assert fails if it never does.
		for (int i = 0; i < 1000 && !LanteVexADS.once; i++) { Engine.Step(); Thread.Sleep(5); }
		Assert.True(LanteVexADS.once);
	}

	[Fact]
	public void FeedFillsTheFourPlacementsInOrder()
	{
		Scenes.AdFeed(server.Root + "feed.xml");
		WaitForFeed();
		Assert.True(LanteVexADS.adsAreReady);
		Assert.Equal("1.7", LanteVexADS.version_number);
		Assert.Equal("more", LanteVexADS.moreGames_link);
		// The feed entries are matched to the placements in this order: entries 1 to 4 go to main
		// menu, loading screen, gameplay and panels.
		var ads = new[] { LanteVexADS.mainMenuAD, LanteVexADS.loadingScreenAD, LanteVexADS.gameplayAD, LanteVexADS.panelsAD };
		for (int i = 0; i < 4; i++)
		{
			Assert.Equal(new[] { (byte)(i + 1) }, ads[i].ad_Icon.bytes);
			Assert.Equal(("H" + (i + 1), "B" + (i + 1), "L" + (i + 1)), (ads[i].ad_heading, ads[i].ad_body, ads[i].ad_link));
		}
	}

	[Fact]
	public void AFailedFeedLeavesAdsNotReadyForTheSession()
	{
		Scenes.AdFeed(server.Root + "missing.xml");
		var board = Scenes.AdBoard(ShowAD.placements.MainMenu);
		WaitForFeed();
		// This second feed points at a good URL, yet it makes no request at all: Requests stays at
		// the single 404. So after one failure the ads stay not ready and the main-menu board
		// stays hidden.
		Scenes.AdFeed(server.Root + "feed.xml");
		Engine.Run(2);
		Assert.False(LanteVexADS.adsAreReady);
		Assert.Equal(1, server.Requests);
		Assert.False(board.adContainer.activeSelf);
	}

	[Fact]
	public void AdBoardsShowTheirPlacementOnceTheFeedIsReady()
	{
		var board = Scenes.AdBoard(ShowAD.placements.Loading);
		var raw = Scenes.RawAdBoard(ShowRawAD.placements.Panels);
		Scenes.AdFeed(server.Root + "feed.xml");
		Engine.Step();
		// One frame after the feed starts, the feed is not ready yet, so neither board is showing.
		Assert.False(board.adContainer.activeSelf || raw.adContainer.activeSelf);
		WaitForFeed();
		Engine.Run(1.1f);
		Assert.True(board.adContainer.activeSelf && raw.adContainer.activeSelf);
		// The Loading board shows entry 2 and the raw Panels board shows entry 4, which matches
		// the placement order. Their link buttons therefore open L2 and then L4.
		Assert.Equal(("H2", "B2"), (board.heading.text, board.body.text));
		Assert.Same(LanteVexADS.loadingScreenAD.ad_Icon, board.icon_quad.GetComponent<MeshRenderer>().material.mainTexture);
		Assert.Equal(("H4", "B4"), (raw.heading.text, raw.body.text));
		Assert.Same(LanteVexADS.panelsAD.ad_Icon, raw.icon_quad.GetComponent<RawImage>().texture);
		board.ADLinkOpenButton();
		raw.ADLinkOpenButton();
		Assert.Equal(new[] { "L2", "L4" }, Application.OpenedURLs);
	}

	[Fact]
	public void AdsOffLeaveTheBoardsAloneAndLoadNoNativeAd()
	{
		// ADSUNLOCK set to 1 turns the ads off. The boards still show their containers, but with
		// empty text. The native ad never asks AdLoader for an ad, even though one is waiting to
		// be served.
		PlayerPrefs.SetInt("ADSUNLOCK", 1);
		AdLoader.ServedAppInstallAd = new NativeAppInstallAd("H", "B", new Texture2D());
		var board = Scenes.AdBoard(ShowAD.placements.MainMenu);
		var raw = Scenes.RawAdBoard(ShowRawAD.placements.MainMenu);
		var native = Scenes.AppInstallAd();
		Engine.Run(1.1f);
		Assert.True(board.adContainer.activeSelf && raw.adContainer.activeSelf);
		Assert.Equal("", board.heading.text);
		Assert.Equal(0, AdLoader.Loads);
		Assert.False(AppInstallAD.adLoaded);
	}

	[Fact]
	public void AppInstallAdFillsItsContainer()
	{
		var icon = new Texture2D();
		var served = AdLoader.ServedAppInstallAd = new NativeAppInstallAd("Heading", "Body", icon);
		var ad = Scenes.AppInstallAd();
		// The container is hidden first so that finding it active proves the loaded ad turned it
		// on. The ad loads on the first frame, and its text and icon are filled on the next.
		ad.AdContainer.SetActive(false);
		Engine.Step();
		Assert.True(AppInstallAD.adLoaded && ad.AdContainer.activeSelf);
		Engine.Step();
		Assert.Equal(("Heading", "Body"), (ad.adHeadingText.text, ad.adBodyText.text));
		Assert.Same(icon, ad.AdIconQuad.GetComponent<MeshRenderer>().material.mainTexture);
		// The served ad records the objects the script registered with it: the icon quad, the
		// heading object and the body object.
		Assert.Same(ad.AdIconQuad, served.RegisteredIcon);
		Assert.Same(ad.adHeadingText.gameObject, served.RegisteredHeadline);
		Assert.Same(ad.adBodyText.gameObject, served.RegisteredBody);
	}

	[Fact]
	public void AFailedNativeLoadHidesTheContainer()
	{
		// No ad is served here, so the load fails. The container ends up hidden and adLoaded stays
		// false.
		var ad = Scenes.AppInstallAd();
		Engine.Step();
		Assert.False(ad.AdContainer.activeSelf);
		Assert.False(AppInstallAD.adLoaded);
	}

	[Fact]
	public void NativeAdsFillFromTheInstallOrTheContentAd()
	{
		var ad = Scenes.NativeAd();
		Engine.Step();
		var icon = new Texture2D();
		var install = AdLoader.ServedAppInstallAd = new NativeAppInstallAd("Install", "", icon);
		ad.LoadAD();
		Engine.Step();
		Assert.Equal("Install", ad.adHeading.text);
		Assert.Same(icon, ad.adIconMaterial.mainTexture);
		Assert.Same(ad.adIconQuad, install.RegisteredIcon);

		// The install ad is cleared and a content ad is served instead. The content ad's logo must
		// then land in the same icon material.
		AdLoader.ServedAppInstallAd = null;
		var logo = new Texture2D();
		AdLoader.ServedContentAd = new NativeContentAd("Content", "", logo);
		ad.LoadAD();
		Engine.Step();
		Assert.Equal("Content", ad.adHeading.text);
		Assert.Same(logo, ad.adIconMaterial.mainTexture);
	}

	/// <summary>
	/// These names are kept in the same order as the counters in Shows(), so the index of a counter
	/// that changed names the network that showed.
	/// </summary>
	static readonly string[] Networks = { "Heyzap", "AdMob", "Unity", "Vungle", "StartApp" };
	static int[] Shows() { return new[] { HZInterstitialAd.Shows, Admob.Instance().InterstitialShows, Advertisement.Shown.Count, Vungle.Played.Count, StartAppWrapper.Shows }; }

	// The network each call showed an ad from ("none" when no ad showed).
	static string Shown(params Action[] calls)
	{
		return string.Join(" ", calls.Select(call =>
		{
			var before = Shows();
			call();
			var after = Shows();
			// This picks the first counter that changed after the call. When no counter changed,
			// DefaultIfEmpty gives -1, and that becomes "none". If several changed, only the first
			// is reported.
			int i = Enumerable.Range(0, 5).Where(k => after[k] != before[k]).DefaultIfEmpty(-1).First();
			return i < 0 ? "none" : Networks[i];
		}));
	}

	[Fact]
	public void GambitStartsEveryNetworkAndEachButtonShowsItsAd()
	{
		var ads = Scenes.AdNetworksObject();
		Engine.Step();
		Assert.True(HeyzapAds.Started && Advertisement.GameId == "unity-game" && StartAppWrapper.Initialized);
		Assert.Equal(1, StartAppWrapper.SplashShows);
		Assert.Equal("admob-interstitial", Admob.Instance().interstitialId);
		Assert.Equal("Heyzap AdMob Unity Vungle StartApp", Shown(ads.Heyzap, ads.AdmobInter, ads.Unity, ads.VungleAD, ads.StartApp));
		ads.AdmobBanner();
		Assert.Equal("defaultBanner", Admob.Instance().Banners.Single());
		ads.RemoveAdmobNative();
		Assert.Empty(Admob.Instance().Banners);
	}

	[Fact]
	public void GambitPicksByEachOrderThenFallsBackToStartApp()
	{
		// Each order method is called six times. The first four calls spend each network's single
		// ad in that method's order. The fifth falls back to StartAppWrapper, and the sixth finds
		// nothing.
		var orders = new (string name, string expected)[] {
			("GameOverAds", "Heyzap AdMob Unity Vungle StartApp none"),
			("LevelCompleteAds", "Unity Vungle AdMob Heyzap StartApp none"),
			("PauseGameAds", "Unity Vungle AdMob Heyzap StartApp none") };
		foreach (var (name, expected) in orders)
		{
			// A fresh scene and network object are built for each order, so every order begins
			// with one unspent ad per network.
			Scenes.Start();
			var ads = Scenes.AdNetworksObject();
			Engine.Step();
			// Each network has one ad loaded and no more to give; Unity Ads, which caches its next, loses its fill once one shows.
			Admob.NoFill = HeyzapAds.NoFill = StartAppWrapper.NoFill = Vungle.NoFill = true;
			// Advertisement.NoFill is set again before each call. Before the first call,
			// Shown.Count is 0, so that network still has fill; after one of its ads shows, it has
			// none.
			Action pick = () => { Advertisement.NoFill = Advertisement.Shown.Count > 0; typeof(GambitADS).GetMethod(name).Invoke(ads, null); };
			Assert.Equal(expected, Shown(Enumerable.Repeat(pick, 6).ToArray()));
		}
	}

	[Fact]
	public void BackShowsStartAppsAdThenQuitsWhenNoneShows()
	{
		Scenes.Panel<StartAppBackPlugin>();
		Engine.Step();
		// Each pass releases Escape for one frame. The first pass shows an ad (Shows becomes 1)
		// and does not quit. On the second pass no ad shows, Shows stays 1, and one quit is
		// requested.
		foreach (var quits in new[] { 0, 1 })
		{
			Input.ReleaseKey(KeyCode.Escape);
			Engine.Step();
			Assert.Equal(1, StartAppWrapper.Shows);
			Assert.Equal(quits, Application.QuitRequests);
		}
	}

	/// <summary>
	/// The five prefixes across packs 1 to 5 give 25 names. Adding PurchaseBP6 and removing
	/// PurchaseIP5 leaves 25 buttons, one for each of the 26 mapped SKUs except itempack_5.
	/// </summary>
	static readonly string[] Buttons = Enumerable.Range(1, 5).SelectMany(i => new[] { "LP", "GP", "CP", "IP", "BP" }.Select(p => "Purchase" + p + i))
		.Append("PurchaseBP6").Where(b => b != "PurchaseIP5").ToArray();

	[Fact]
	public void BillingStartsAndUnpaidPurchasesGrantNothing()
	{
		billing = Scenes.Billing();
		Engine.Step();
		// The store key is already set after one frame, but setup is reported only after the
		// second frame.
		Assert.Equal("store-public-key", OpenIAB.InitOptions.storeKeys[OpenIAB_Android.STORE_GOOGLE]);
		Assert.Equal(26, OpenIAB.SkuMappings.Count);
		Engine.Step();
		Assert.True(OpenIAB.IsSetUp);
		foreach (var button in Buttons) typeof(InappPurchases).GetMethod(button).Invoke(billing, null);
		// No purchase is paid for here, so every requested SKU stays unowned and none of the
		// reward keys is ever written.
		Engine.Run(0.1f);
		Assert.Equal(OpenIAB.SkuMappings.Select(m => m.storeSku).Where(s => s != "itempack_5").OrderBy(s => s), OpenIAB.PurchaseRequests.OrderBy(s => s));
		Assert.Empty(OpenIAB.Owned);
		foreach (var key in new[] { "GOLD", "CASH", "ADSUNLOCK", "Level22", "CAR4" }) Assert.False(PlayerPrefs.HasKey(key), key);
	}

	[Fact]
	public void PaidPacksGrantWhatTheyListAndAreConsumed()
	{
		billing = Scenes.Billing();
		Engine.Run(0.1f);
		var packs = new (Action buy, string sku, string key, int value)[] {
			(billing.PurchaseGP3, "goldpack_3", "GOLD", 100), (billing.PurchaseCP2, "cashpack_2", "CASH", 10000),
			(billing.PurchaseLP1, "starter_mode", "Level40", 1), (billing.PurchaseIP4, "itempack_4", "ADSUNLOCK", 1) };
		foreach (var (buy, sku, key, value) in packs)
		{
			// Only the purchase that follows is paid for. That pack then writes its key and value,
			// and its SKU must be the last one consumed.
			OpenIAB.PayNextPurchase();
			buy();
			Engine.Run(0.1f);
			Assert.Equal(value, PlayerPrefs.GetInt(key));
			Assert.Equal(sku, OpenIAB.ConsumedSkus.Last());
		}
		// None of the four tuples above names Level22, so one of these packs also grants it
		// alongside the key it lists.
		Assert.Equal(1, PlayerPrefs.GetInt("Level22"));
		Assert.Empty(OpenIAB.Owned);
	}
}
