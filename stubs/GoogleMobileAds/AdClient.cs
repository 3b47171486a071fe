// Stands in for the ad SDK's platform client: banner, interstitial and native express ads with no
// network. A load succeeds at once; what comes on or goes off the screen is printed.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public class AdClient : IBannerClient, IInterstitialClient, INativeExpressAdClient
    {
        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        string ad;
        bool loaded, shown;

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            ad = "banner at " + position;
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, int x, int y)
        {
            ad = "banner at " + x + "," + y;
        }

        public void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position)
        {
            ad = "native ad " + adSize.Width + "x" + adSize.Height + " at " + position;
        }

        public void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y)
        {
            ad = "native ad " + adSize.Width + "x" + adSize.Height + " at " + x + "," + y;
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            ad = "interstitial";
        }

        public void LoadAd(AdRequest request)
        {
            // Loading here marks the ad ready and raises OnAdLoaded at once. The real SDK loads
            // over the network and reports success or failure later, while this stub never raises
            // OnAdFailedToLoad.
            loaded = true;
            if (OnAdLoaded != null)
                OnAdLoaded(this, EventArgs.Empty);
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void ShowBannerView() { Show(true); }
        public void HideBannerView() { Show(false); }
        public void DestroyBannerView() { Show(false); }
        public void ShowNativeExpressAdView() { Show(true); }
        public void HideNativeExpressAdView() { Show(false); }
        public void DestroyNativeExpressAdView() { Show(false); }

        // Opens and, as the player closes it, closes; a shown interstitial must be loaded again
        public void ShowInterstitial()
        {
            if (!loaded)
                return;
            loaded = false;
            Console.WriteLine("Ad: interstitial opened");
            if (OnAdOpening != null)
                OnAdOpening(this, EventArgs.Empty);
            Console.WriteLine("Ad: interstitial closed");
            if (OnAdClosed != null)
                OnAdClosed(this, EventArgs.Empty);
        }

        public void DestroyInterstitial()
        {
            loaded = false;
        }

        void Show(bool value)
        {
            if (shown != value)
                Console.WriteLine("Ad: " + ad + (value ? " shown" : " removed"));
            shown = value;
        }
    }
}
