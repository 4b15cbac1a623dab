// Stand-in for the Heyzap ads SDK: interstitials and incentivized (rewarded) videos. Listener states are raised at once, inside the call that causes them.
using UnityEngine;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;

        /// <summary>For tests: while true, fetches leave both ad kinds not available.</summary>
        public static bool NoFill;
        public static string PublisherId { get; private set; }
        public static bool Started { get; private set; }

        public static void Start(string publisherId, int options)
        {
            PublisherId = publisherId;
            Started = true;
        }

        /// <summary>For tests: not started, nothing fetched, no listener, counters 0, fill back.</summary>
        public static void Reset()
        {
            NoFill = false; PublisherId = null; Started = false;
            HZInterstitialAd.Clear();
            HZIncentivizedAd.Clear();
        }
    }

    public static class HZInterstitialAd
    {
        static bool available;
        public static int Shows { get; private set; }

        public static void Fetch() { available = !HeyzapAds.NoFill; }
        public static bool IsAvailable() => available;

        public static void Show()
        {
            if (!available) { Debug.Log("Heyzap: no interstitial available"); return; }
            available = false;
            Shows++;
        }

        internal static void Clear() { available = false; Shows = 0; }
    }

    /// <summary>
    /// fetch makes a video available and tells the listener "available" (or "fetch_failed" with no fill);
    /// setDisplayListener tells a new listener "available" at once when one already is; show uses it up,
    /// counts it and reports "show", "incentivized_result_complete" (or "..._incomplete" when the test set
    /// <c>UserSkips</c>) and "hide".
    /// </summary>
    public static class HZIncentivizedAd
    {
        public delegate void AdDisplayListener(string state, string tag);

        const string Tag = "default";
        static bool available;
        static AdDisplayListener listener;
        public static int Shows { get; private set; }
        /// <summary>For tests: while true, the viewer skips the videos shown (no complete result).</summary>
        public static bool UserSkips;

        public static void setDisplayListener(AdDisplayListener displayListener)
        {
            listener = displayListener;
            if (available) Tell("available");
        }

        public static void fetch()
        {
            available = !HeyzapAds.NoFill;
            Tell(available ? "available" : "fetch_failed");
        }

        public static bool isAvailable() => available;

        public static void show()
        {
            if (!available) { Tell("show_failed"); return; }
            available = false;
            Shows++;
            Tell("show");
            Tell(UserSkips ? "incentivized_result_incomplete" : "incentivized_result_complete");
            Tell("hide");
        }

        static void Tell(string state) { Engine.Guard(() => listener?.Invoke(state, Tag)); }

        internal static void Clear() { available = false; listener = null; Shows = 0; UserSkips = false; }
    }
}
