// Stand-in for the Google Mobile Ads SDK's native-ad loader (GoogleMobileAds.Api). The loader serves the ads a host or test put in AdLoader.ServedAppInstallAd / ServedContentAd, at once, inside LoadAd.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    /// <summary>A native app-install ad: headline, body, icon; records the objects registered for it.</summary>
    public class NativeAppInstallAd
    {
        readonly string headline, body;
        readonly Texture2D icon;
        public GameObject RegisteredIcon { get; private set; }
        public GameObject RegisteredHeadline { get; private set; }
        public GameObject RegisteredBody { get; private set; }

        public NativeAppInstallAd(string headline, string body, Texture2D icon)
        {
            this.headline = headline; this.body = body; this.icon = icon;
        }

        public string GetHeadlineText() => headline;
        public string GetBodyText() => body;
        public Texture2D GetIconTexture() => icon;
        public bool RegisterIconImageGameObject(GameObject go) { RegisteredIcon = go; return go != null; }
        public bool RegisterHeadlineTextGameObject(GameObject go) { RegisteredHeadline = go; return go != null; }
        public bool RegisterBodyTextGameObject(GameObject go) { RegisteredBody = go; return go != null; }
    }

    /// <summary>A native content ad: headline, body, logo; records the object registered for the logo.</summary>
    public class NativeContentAd
    {
        readonly string headline, body;
        readonly Texture2D logo;
        public GameObject RegisteredLogo { get; private set; }

        public NativeContentAd(string headline, string body, Texture2D logo)
        {
            this.headline = headline; this.body = body; this.logo = logo;
        }

        public string GetHeadlineText() => headline;
        public string GetBodyText() => body;
        public Texture2D GetLogoTexture() => logo;
        public bool RegisterLogoImageGameObject(GameObject go) { RegisteredLogo = go; return go != null; }
    }

    public class NativeAppInstallAdEventArgs : EventArgs { public NativeAppInstallAd nativeAd; }
    public class NativeContentAdEventArgs : EventArgs { public NativeContentAd nativeAd; }
    public class AdFailedToLoadEventArgs : EventArgs { public string Message; }

    public class AdLoader
    {
        /// <summary>Host/test side: the ads the network has to give; null means no fill for that kind.</summary>
        public static NativeAppInstallAd ServedAppInstallAd;
        public static NativeContentAd ServedContentAd;
        /// <summary>How many LoadAd calls were made.</summary>
        public static int Loads { get; private set; }

        /// <summary>For tests: nothing served, counter 0.</summary>
        public static void Reset() { ServedAppInstallAd = null; ServedContentAd = null; Loads = 0; }

        public event EventHandler<NativeAppInstallAdEventArgs> OnNativeAppInstallAdLoaded;
        public event EventHandler<NativeContentAdEventArgs> OnNativeContentAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public readonly string AdUnitId;
        readonly bool appInstall, content;

        AdLoader(string adUnitId, bool appInstall, bool content)
        {
            AdUnitId = adUnitId; this.appInstall = appInstall; this.content = content;
        }

        /// <summary>Raises the loaded event for each requested kind that is served; if none is, OnAdFailedToLoad.</summary>
        public void LoadAd(AdRequest request)
        {
            Loads++;
            bool served = false;
            if (appInstall && ServedAppInstallAd != null)
            {
                served = true;
                OnNativeAppInstallAdLoaded?.Invoke(this, new NativeAppInstallAdEventArgs { nativeAd = ServedAppInstallAd });
            }
            if (content && ServedContentAd != null)
            {
                served = true;
                OnNativeContentAdLoaded?.Invoke(this, new NativeContentAdEventArgs { nativeAd = ServedContentAd });
            }
            if (!served) OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No fill" });
        }

        public class Builder
        {
            readonly string adUnitId;
            bool appInstall, content;

            public Builder(string adUnitId) { this.adUnitId = adUnitId; }
            public Builder ForNativeAppInstallAd() { appInstall = true; return this; }
            public Builder ForNativeContentAd() { content = true; return this; }
            public AdLoader Build() => new AdLoader(adUnitId, appInstall, content);
        }
    }
}
