// Stand-in for the Vungle ads SDK (global Vungle class): placements made available by init/loadAd, played by playAd.
using System.Collections.Generic;
using UnityEngine;

public static class Vungle
{
    /// <summary>For tests: while true, init/loadAd leave placements not available.</summary>
    public static bool NoFill;
    public static string AppId { get; private set; }
    /// <summary>Placement ids played, in order.</summary>
    public static readonly List<string> Played = new List<string>();
    static readonly HashSet<string> available = new HashSet<string>();

    public static void init(string appId, string[] placements)
    {
        AppId = appId;
        if (placements == null) return;
        foreach (string p in placements) loadAd(p);
    }

    public static void loadAd(string placementId)
    {
        if (placementId == null) return;
        if (NoFill) available.Remove(placementId);
        else available.Add(placementId);
    }

    public static bool isAdvertAvailable(string placementId) => placementId != null && available.Contains(placementId);

    public static void playAd(string placementId)
    {
        if (placementId == null || !available.Remove(placementId)) { Debug.Log("Vungle: no ad for " + placementId); return; }
        Played.Add(placementId);
    }

    /// <summary>For tests: no app id, nothing available, nothing played, fill back.</summary>
    public static void Reset() { NoFill = false; AppId = null; available.Clear(); Played.Clear(); }
}
