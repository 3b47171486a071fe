// Stands in for the ad SDK's rewarded video: no network; a load succeeds at once, and showing a
// loaded video rewards the player, then closes it.
using System;

namespace GoogleMobileAds.Api
{
    public class RewardBasedVideoAd
    {
        bool loaded;

        public event EventHandler<EventArgs> OnAdRewarded, OnAdClosed;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            if (!loaded)
                return;
            loaded = false;
            Console.WriteLine("Ad: rewarded video played");
            if (OnAdRewarded != null)
                OnAdRewarded(this, EventArgs.Empty);
            if (OnAdClosed != null)
                OnAdClosed(this, EventArgs.Empty);
        }
    }
}
