/*
 * Platform ad loader contract: LoadAd starts a request, and the result arrives through either the
 * loaded event or the failure event.
 */
using System;
using UnityEngine;

namespace GoogleMobileAds.Common
{
    public interface IAdLoaderClient
    {
        event EventHandler<GoogleMobileAds.Api.CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        void LoadAd(GoogleMobileAds.Api.AdRequest request);
    }
}
