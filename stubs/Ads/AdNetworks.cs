// Stand-in helper for the ad networks (admob, GoogleMobileAds, Heyzap, StartApp, Vungle, Unity Ads): one call that resets them all for tests.
public static class AdNetworks
{
    public static void Reset()
    {
        admob.Admob.Reset();
        GoogleMobileAds.Api.AdLoader.Reset();
        Heyzap.HeyzapAds.Reset();
        StartApp.StartAppWrapper.Reset();
        Vungle.Reset();
        UnityEngine.Advertisements.Advertisement.Reset();
    }
}
