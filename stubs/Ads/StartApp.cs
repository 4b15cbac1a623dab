// Stand-in for the StartApp ads SDK (StartAppWrapper): interstitials, the splash ad and the back-button ad.
using UnityEngine;

namespace StartApp
{
    public static class StartAppWrapper
    {
        /// <summary>For tests: while true, loadAd leaves no ad loaded.</summary>
        public static bool NoFill;
        public static bool Initialized { get; private set; }
        /// <summary>Ads shown (by showAd or onBackPressed).</summary>
        public static int Shows { get; private set; }
        public static int SplashShows { get; private set; }
        static bool loaded;

        public static void init() { Initialized = true; }
        public static void loadAd() { loaded = !NoFill; }
        public static bool isAdLoaded() => loaded;

        /// <summary>Shows the loaded ad (uses it up); false when none is loaded.</summary>
        public static bool showAd()
        {
            if (!loaded) { Debug.Log("StartApp: no ad loaded"); return false; }
            loaded = false;
            Shows++;
            return true;
        }

        public static void showSplash() { SplashShows++; }

        /// <summary>Back key: shows a loaded ad and returns true; false (the app goes on to quit) when none is loaded.</summary>
        public static bool onBackPressed(string gameObjectName) => loaded && showAd();

        /// <summary>For tests: not initialized, nothing loaded, counters 0, fill back.</summary>
        public static void Reset() { NoFill = false; Initialized = false; loaded = false; Shows = 0; SplashShows = 0; }
    }
}
