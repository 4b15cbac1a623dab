using UnityEngine;
using UnityEngine.UI;

/// <summary>The ad and purchase objects: the web-ad feed and its boards, native ads, the ad networks, billing.</summary>
public static partial class Scenes
{
	static T Built<T>(System.Action<T> setUp) where T : MonoBehaviour, new()
	{
		T script = null;
		Engine.BuildScene(() => { script = Fill(Add<T>(typeof(T).Name)); setUp(script); });
		return script;
	}

	/// <summary>The web-ad feed loader, reading its feed from url.</summary>
	public static LanteVexADS AdFeed(string url) { return Built<LanteVexADS>(feed => feed.URL = url); }

	/// <summary>A canvas ad board for a placement; its icon is a quad with its own renderer.</summary>
	public static ShowAD AdBoard(ShowAD.placements placement)
	{
		return Built<ShowAD>(board =>
		{
			board.isCanvas = true;
			board.thisAdPlacement = placement;
			board.icon_quad.AddComponent<MeshRenderer>().sharedMaterial = new Material { name = "Ad icon" };
		});
	}

	/// <summary>A canvas ad board for a placement; its icon is a raw image.</summary>
	public static ShowRawAD RawAdBoard(ShowRawAD.placements placement)
	{
		return Built<ShowRawAD>(board =>
		{
			board.isCanvas = true;
			board.thisAdPlacement = placement;
			board.icon_quad.AddComponent<RawImage>();
		});
	}

	public static AppInstallAD AppInstallAd()
	{
		return Built<AppInstallAD>(ad => ad.AdIconQuad.AddComponent<MeshRenderer>().sharedMaterial = new Material { name = "Ad icon" });
	}

	public static NativeAds NativeAd() { return Built<NativeAds>(ad => ad.adIconMaterial = new Material { name = "Ad icon" }); }

	/// <summary>The ad networks object with the ids a scene gives it.</summary>
	public static GambitADS AdNetworksObject()
	{
		return Built<GambitADS>(ads =>
		{
			ads.unityID = "unity-game"; ads.heyzapId = "heyzap-publisher";
			ads.admobBannerID = "admob-banner"; ads.admobInterID = "admob-interstitial";
			ads.vungleAppID = "vungle-app"; ads.vunglePlacementID = "vungle-placement";
		});
	}

	public static InappPurchases Billing() { return Built<InappPurchases>(iap => iap.PublicKey = "store-public-key"); }
}
