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

    /// <summary>A native content ad: headline, body, logo.</summary>
    public class NativeContentAd
    {
        readonly string headline, body;
        readonly Texture2D logo;

        public NativeContentAd(string headline, string body, Texture2D logo)
        {
            this.headline = headline; this.body = body; this.logo = logo;
        }

        public string GetHeadlineText() => headline;
        public string GetBodyText() => body;
        public Texture2D GetLogoTexture() => logo;
        public bool RegisterLogoImageGameObject(GameObject go) => go != null;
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

        readonly bool appInstall, content;

        AdLoader(bool appInstall, bool content) { this.appInstall = appInstall; this.content = content; }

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
            bool appInstall, content;

            public Builder(string adUnitId) { }
            public Builder ForNativeAppInstallAd() { appInstall = true; return this; }
            public Builder ForNativeContentAd() { content = true; return this; }
            public AdLoader Build() => new AdLoader(appInstall, content);
        }
    }
}
