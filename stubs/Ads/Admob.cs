// Stand-in for the "admob" Unity plugin (AdMob banners, interstitials and rewarded videos). Events are raised at once, inside the call that causes them.
using System.Collections.Generic;
using UnityEngine;

namespace admob
{
    public delegate void AdmobEventHandler(string eventName, string msg);

    /// <summary>Event names passed to the handlers.</summary>
    public static class AdmobEvent
    {
        public const string onAdLoaded = "onAdLoaded";
        public const string onAdFailedToLoad = "onAdFailedToLoad";
        public const string onRewardedVideoStarted = "onRewardedVideoStarted";
        public const string onRewarded = "onRewarded";
        public const string onAdClosed = "onAdClosed";
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);
        public readonly int width, height;
        public AdSize(int width, int height) { this.width = width; this.height = height; }
    }

    public static class AdPosition
    {
        public const int TOP_CENTER = 2;
    }

    /// <summary>
    /// A load makes that kind of ad ready (unless <c>NoFill</c>), a show uses it up and is counted.
    /// showRewardedVideo raises onRewardedVideoStarted, onRewarded, onAdClosed on rewardedVideoEventHandler.
    /// </summary>
    public class Admob
    {
        static Admob instance;
        public static Admob Instance() => instance ??= new Admob();

        /// <summary>For tests: while true, loads leave the ads not ready.</summary>
        public static bool NoFill;

        /// <summary>For tests: a fresh SDK (nothing loaded, no handlers, counters 0, fill back).</summary>
        public static void Reset() { instance = null; NoFill = false; }

        public event AdmobEventHandler rewardedVideoEventHandler;

        public string bannerId, interstitialId, rewardedVideoId;
        bool interstitialReady, rewardedReady;
        public int InterstitialShows { get; private set; }
        public int RewardedShows { get; private set; }
        /// <summary>Names of the banners on screen.</summary>
        public readonly List<string> Banners = new List<string>();

        public void initAdmob(string bannerID, string fullID) { bannerId = bannerID; interstitialId = fullID; }

        public void loadInterstitial() { interstitialReady = !NoFill; }
        public bool isInterstitialReady() => interstitialReady;

        public void showInterstitial()
        {
            if (!interstitialReady) { Debug.Log("Admob: no interstitial ready"); return; }
            interstitialReady = false;
            InterstitialShows++;
        }

        public void loadRewardedVideo(string rewardedVideoID)
        {
            rewardedVideoId = rewardedVideoID;
            rewardedReady = !NoFill;
            Raise(rewardedReady ? AdmobEvent.onAdLoaded : AdmobEvent.onAdFailedToLoad, rewardedReady ? "" : "no fill");
        }

        public bool isRewardedVideoReady() => rewardedReady;

        public void showRewardedVideo()
        {
            if (!rewardedReady) { Debug.Log("Admob: no rewarded video ready"); return; }
            rewardedReady = false;
            RewardedShows++;
            Raise(AdmobEvent.onRewardedVideoStarted, "");
            Raise(AdmobEvent.onRewarded, "");
            Raise(AdmobEvent.onAdClosed, "");
        }

        public void showBannerRelative(AdSize size, int position, int marginY, string instanceName = "defaultBanner")
        {
            if (NoFill || Banners.Contains(instanceName)) return;
            Banners.Add(instanceName);
        }

        public void removeBanner(string instanceName = "defaultBanner") { Banners.Remove(instanceName); }

        // Each handler on its own, so one that throws is reported as the engine reports a script's exception and the rest still hear it.
        void Raise(string eventName, string msg)
        {
            if (rewardedVideoEventHandler == null) return;
            foreach (AdmobEventHandler h in rewardedVideoEventHandler.GetInvocationList())
                Engine.Guard(() => h(eventName, msg));
        }
    }
}
