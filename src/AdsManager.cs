/*
 * Manages ads through a scene singleton. Awake creates and loads the interstitial, while the
 * banner and the large native ad are built on their first show and then reused. Each show first
 * checks the Removeads preference and does nothing when it equals 1. The five named event methods
 * all call ShowInterstitial, which shows only a loaded interstitial and requests the next one
 * right after.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class AdsManager : MonoBehaviour
{

    [HideInInspector]
    public string bannerId, interstitialId, nativeLargeId;

    public static AdsManager Instance;

    IBannerClient banner;
    IInterstitialClient interstitial;
    INativeExpressAdClient nativeLarge;


    // Awake  Function
    void Awake()
    {

        // Singleton For Ads
        Instance = this;

        // First Interstitial
        interstitial = new AdClient();
        interstitial.CreateInterstitialAd(interstitialId);
        interstitial.LoadAd(new AdRequest());

    }


    // Remove Ads Purchased
    bool isAdsRemoved()
    {

        // GetInt gives 0 for a missing key, so ads stay on until the key is exactly 1.
        return PlayerPrefs.GetInt("Removeads") == 1;

    }


    // --------------------
    // Banner
    // --------------------

    public void ShowBannerAtTop()
    {

        if (isAdsRemoved())
            return;

        if (banner == null)
        {

            banner = new AdClient();
            banner.CreateBannerView(bannerId, AdSize.Banner, AdPosition.Top);
            banner.LoadAd(new AdRequest());

        }

        banner.ShowBannerView();

    }

    public void HideBanner()
    {

        if (banner != null)
            banner.HideBannerView();

    }


    // --------------------
    // Native Large
    // --------------------

    public void nativeaddLarge()
    {

        if (isAdsRemoved())
            return;

        if (nativeLarge == null)
        {

            nativeLarge = new AdClient();
            nativeLarge.CreateNativeExpressAdView(nativeLargeId, new AdSize(320, 300), AdPosition.Bottom);
            nativeLarge.LoadAd(new AdRequest());

        }

        nativeLarge.ShowNativeExpressAdView();

    }

    public void Nativealargedestroy()
    {

        if (nativeLarge != null)
            nativeLarge.DestroyNativeExpressAdView();

        // Clearing the field makes the next nativeaddLarge build and load a new view, while
        // HideBanner keeps its banner for reuse.
        nativeLarge = null;

    }


    // --------------------
    // Interstitial
    // --------------------

    public void ShowInterstitial()
    {

        if (isAdsRemoved() || !interstitial.IsLoaded())
            return;

        interstitial.ShowInterstitial();

        // Next Interstitial
        interstitial.LoadAd(new AdRequest());

    }

    public void Level_Back_Press_Ads()
    {

        ShowInterstitial();

    }

    public void Quit_Press_Ads()
    {

        ShowInterstitial();

    }

    public void Game_Pause_Ads()
    {

        ShowInterstitial();

    }

    public void Level_Fail_Ads()
    {

        ShowInterstitial();

    }

    public void Level_Complete_Ads()
    {

        ShowInterstitial();

    }

}
