// Stand-in for Unity Ads (UnityEngine.Advertisements): once initialized an ad is ready, as the service caches the next after each show; Show plays it and reports the result at once.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        /// <summary>For tests: while true, no ad is ready.</summary>
        public static bool NoFill;
        /// <summary>For tests: the next ad shown is skipped by the viewer (reports Skipped).</summary>
        public static bool SkipNext;
        public static string GameId { get; private set; }
        public static bool isInitialized { get; private set; }
        /// <summary>Placements shown, in order ("" for the default placement).</summary>
        public static readonly System.Collections.Generic.List<string> Shown = new System.Collections.Generic.List<string>();

        public static void Initialize(string gameId)
        {
            GameId = gameId;
            isInitialized = true;
        }

        public static bool IsReady() => isInitialized && !NoFill;

        public static void Show() => Show(null, null);

        /// <summary>Ready: records the ad and reports Finished (Skipped after SkipNext). Not ready: reports Failed.</summary>
        public static void Show(string placementId, ShowOptions options)
        {
            ShowResult result = ShowResult.Failed;
            if (IsReady())
            {
                Shown.Add(placementId ?? "");
                result = SkipNext ? ShowResult.Skipped : ShowResult.Finished;
                SkipNext = false;
            }
            options?.resultCallback?.Invoke(result);
        }

        /// <summary>For tests: not initialized, nothing ready or shown, fill back.</summary>
        public static void Reset() { NoFill = false; SkipNext = false; GameId = null; isInitialized = false; Shown.Clear(); }
    }
}
