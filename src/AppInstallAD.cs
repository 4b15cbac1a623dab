/*
 * Requests a Google Mobile Ads native app-install ad unless the PlayerPrefs key "ADSUNLOCK" holds
 * 1, and shows its headline, body and icon in the assigned scene objects. The success callback
 * shows AdContainer, stores the ad and raises two flags, and Update applies the ad's content to
 * the scene on a later frame. A failed load hides the container. The static adLoaded flag lets
 * other scripts check whether an ad has arrived since this component started.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class AppInstallAD : MonoBehaviour {
    public GameObject AdContainer;
    public GameObject AdIconQuad;
    public Text adHeadingText;
    public Text adBodyText;
    private NativeAppInstallAd appInstallAd;
    private bool appInstallAdLoaded = false;
    public static bool adLoaded = false;

    void Start () {
        // Static fields outlive this object, so the flag is cleared here to drop a result from an
        // earlier instance.
        adLoaded = false;
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            LoadAD();
        }
    }

    void Update()
    {
        if (appInstallAdLoaded)
        {
            // Cleared first, so each loaded ad is copied into the UI only once.
            appInstallAdLoaded = false;

            string headingText = appInstallAd.GetHeadlineText();
            adHeadingText.text = headingText;

            string bodyText = appInstallAd.GetBodyText();
            adBodyText.text = bodyText;

            Texture2D iconTexture = appInstallAd.GetIconTexture();
            AdIconQuad.GetComponent<MeshRenderer>().material.mainTexture = iconTexture;

            // Registering ties these objects to the ad's icon, headline and body assets.
            appInstallAd.RegisterIconImageGameObject(AdIconQuad);
            appInstallAd.RegisterHeadlineTextGameObject(adHeadingText.gameObject);
            appInstallAd.RegisterBodyTextGameObject(adBodyText.gameObject);
        }
    }

    void HandleNativeAppInstallAdLoaded(object sender, NativeAppInstallAdEventArgs args)
    {
        AdContainer.SetActive(true);
        appInstallAd = args.nativeAd;
        appInstallAdLoaded = true;

        adLoaded = true;
    }

    void HandleNativeAdFailed(object sender, AdFailedToLoadEventArgs args)
    {
        AdContainer.SetActive(false);
    }

    public void LoadAD()
    {
         
        // Every call builds a fresh loader with its own handlers, so repeated calls send separate
        // requests.
        AdLoader adLoader = new AdLoader.Builder("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX").ForNativeAppInstallAd().Build();
        adLoader.OnAdFailedToLoad += HandleNativeAdFailed;
        adLoader.OnNativeAppInstallAdLoaded += HandleNativeAppInstallAdLoaded;
        adLoader.LoadAd(new AdRequest.Builder().Build());
		 
    }
}
