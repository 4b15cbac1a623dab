/*
 * Starts five ad networks when the scene loads: AdMob, Unity Ads, Heyzap, StartApp and Vungle. It
 * then lets callers show an ad from one named network, or from whichever network is ready first.
 * Each show call is followed by a load or fetch on the same network, so the next request has
 * content waiting. GameOverAds, LevelCompleteAds and PauseGameAds each check the networks in a
 * fixed order and show the first one that reports an ad ready. If none does, they fall back to
 * StartApp, which is never checked for readiness.
 */
using UnityEngine;
using System.Collections.Generic;
using Heyzap;
using StartApp;
using admob;

public class GambitADS : MonoBehaviour
{
	public string unityID;
	public string admobBannerID;
	public string admobInterID;
	public string heyzapId;
	public string vungleAppID;
	public string vunglePlacementID;

	bool once;

	/// <summary>
	/// Every network must be initialised here before any show method runs. The IDs come from the
	/// inspector fields, and one interstitial per network is requested in advance.
	/// </summary>
	void Start()
	{
		Admob.Instance().initAdmob(admobBannerID, admobInterID);
		Admob.Instance().loadInterstitial();

		UnityEngine.Advertisements.Advertisement.Initialize(unityID);

		HeyzapAds.Start(heyzapId, 0);

		HZInterstitialAd.Fetch();
		
		StartAppWrapper.init();
		StartAppWrapper.loadAd();
		StartAppWrapper.showSplash();
		
		// Vungle.init takes an array of placement IDs, so the one-entry dictionary's keys are
		// copied into a one-element array. A null vunglePlacementID makes the dictionary
		// initializer throw.
		var placements = new Dictionary<string, bool>()
		{
			{vunglePlacementID, false}
		};
		
		string[] placementsKeys = new string[placements.Keys.Count];
		placements.Keys.CopyTo(placementsKeys, 0);
		
		Vungle.init(vungleAppID, placementsKeys);
		Vungle.loadAd (vunglePlacementID);
	}

	/// <summary>
	/// Showing and then immediately reloading keeps one AdMob interstitial queued for the next
	/// call.
	/// </summary>
	public void AdmobInter()
	{
		Admob.Instance().showInterstitial();
		Admob.Instance().loadInterstitial();
	}

	/// <summary>
	/// The banner is registered under the name "defaultBanner", which RemoveAdmobNative passes to
	/// remove it.
	/// </summary>
	public void AdmobBanner()
	{
		Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_CENTER, 0, "defaultBanner");
	}

	public void RemoveAdmobNative()
	{
		Admob.Instance().removeBanner ("defaultBanner");
	}
	
	public void Unity()
	{
		UnityEngine.Advertisements.Advertisement.Show();
	}
	
	public void Heyzap()
	{
		HZInterstitialAd.Show();
		HZInterstitialAd.Fetch();
	}
	
	public void StartApp()
	{
		StartAppWrapper.showAd ();
		StartAppWrapper.loadAd ();
	}
	
	public void VungleAD()
	{
		Vungle.playAd(vunglePlacementID);
		Vungle.loadAd(vunglePlacementID);
	}

	/// <summary>
	/// Checks the networks in this order: Heyzap, AdMob, Unity Ads, Vungle, then StartApp. For
	/// example, if Heyzap has nothing but AdMob is ready, only AdMob shows.
	/// </summary>
	public void GameOverAds()
	{
		if (HZInterstitialAd.IsAvailable())
		{
			HZInterstitialAd.Show();
			HZInterstitialAd.Fetch();
			
			once = true;
		}
		
		else if (Admob.Instance ().isInterstitialReady())
		{
			Admob.Instance().showInterstitial();
			Admob.Instance().loadInterstitial();
			
			once = true;
		}

		else if (UnityEngine.Advertisements.Advertisement.IsReady())
		{
			UnityEngine.Advertisements.Advertisement.Show();
			
			once = true;
		}

		else if (Vungle.isAdvertAvailable(vunglePlacementID))
		{
			Vungle.playAd(vunglePlacementID);
			Vungle.loadAd(vunglePlacementID);
			
			once = true;
		}
		
		
		else
		{
			StartAppWrapper.showAd();
			StartAppWrapper.loadAd();
			
			once = true;
		}
	}
	
	/// <summary>
	/// Checks the networks in this order: Unity Ads, Vungle, AdMob, Heyzap, then the StartApp
	/// fallback.
	/// </summary>
	public void LevelCompleteAds()
	{
		if (UnityEngine.Advertisements.Advertisement.IsReady())
		{
			UnityEngine.Advertisements.Advertisement.Show();
			
			once = true;
		}

		else if (Vungle.isAdvertAvailable(vunglePlacementID))
		{
			Vungle.playAd(vunglePlacementID);
			Vungle.loadAd(vunglePlacementID);
			
			once = true;
		}
		
		else if (Admob.Instance ().isInterstitialReady())
		{
			Admob.Instance().showInterstitial();
			Admob.Instance().loadInterstitial();
			
			once = true;
		}

		else if (HZInterstitialAd.IsAvailable())
		{
			HZInterstitialAd.Show();
			HZInterstitialAd.Fetch();
			
			once = true;
		}
		
		else
		{
			StartAppWrapper.showAd();
			StartAppWrapper.loadAd();
			
			once = true;
		}
	}
	
	/// <summary>
	/// Uses the same order as LevelCompleteAds but never sets the once flag.
	/// </summary>
	public void PauseGameAds()
	{
		if (UnityEngine.Advertisements.Advertisement.IsReady())
		{
			UnityEngine.Advertisements.Advertisement.Show();
		}

		else if (Vungle.isAdvertAvailable(vunglePlacementID))
		{
			Vungle.playAd(vunglePlacementID);
			Vungle.loadAd(vunglePlacementID);
		}

		else if (Admob.Instance ().isInterstitialReady())
		{
			Admob.Instance().showInterstitial();
			Admob.Instance().loadInterstitial();
		}

		else if (HZInterstitialAd.IsAvailable())
		{
			HZInterstitialAd.Show();
			HZInterstitialAd.Fetch();
		}
		
		else
		{
			StartAppWrapper.showAd();
			StartAppWrapper.loadAd();
		}
	}

}
