/*
 * Asks one loader for either a native app-install ad or a native content ad, and puts the headline
 * and the icon or logo on shared objects. Start does nothing, so another script must call LoadAD.
 * The callbacks only store the ad and raise a flag, and Update applies the ad on a later frame. If
 * both kinds are waiting in the same frame, the content ad is applied second and overwrites the
 * heading and texture.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class NativeAds : MonoBehaviour
{
	public GameObject adIconQuad;
	public Text adHeading;
	public Material adIconMaterial;
    private NativeAppInstallAd appInstallAd;
    private NativeContentAd contentAd;
    private bool contentAdLoaded = false;
    private bool appInstallAdLoaded = false;


    void Start()
    {
		
	}

    void Update()
    {
        if (appInstallAdLoaded)
        {
            appInstallAdLoaded = false;

            string headingText = appInstallAd.GetHeadlineText();
            adHeading.text = headingText;

            Texture2D iconTexture = appInstallAd.GetIconTexture();
            // This sets the texture on the Material asset itself, so every renderer using that
            // material shows the icon.
            adIconMaterial.mainTexture = iconTexture;

            appInstallAd.RegisterIconImageGameObject(adIconQuad);
        }


        if (contentAdLoaded)
        {
            contentAdLoaded = false;

            string headingText = contentAd.GetHeadlineText();
            adHeading.text = headingText;

            Texture2D iconTexture = contentAd.GetLogoTexture();
            adIconMaterial.mainTexture = iconTexture;

            // Content ads supply a logo rather than an icon, so the quad is registered as the logo
            // view.
            contentAd.RegisterLogoImageGameObject(adIconQuad);
        }
    }

    void HandleNativeAppInstallAdLoaded(object sender, NativeAppInstallAdEventArgs args)
    {
        appInstallAd = args.nativeAd;
        appInstallAdLoaded = true;
    }

    void HandleNativeContentAdLoaded(object sender, NativeContentAdEventArgs args)
    {
        contentAd = args.nativeAd;
        contentAdLoaded = true;
    }

    public void LoadAD()
    {
        AdLoader adLoader = new AdLoader.Builder("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX").ForNativeAppInstallAd().ForNativeContentAd().Build();
        
        adLoader.OnNativeAppInstallAdLoaded += HandleNativeAppInstallAdLoaded;
        adLoader.OnNativeContentAdLoaded += HandleNativeContentAdLoaded;

        adLoader.LoadAd(new AdRequest.Builder().Build());
    }
}
