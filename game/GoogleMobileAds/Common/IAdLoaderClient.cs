/*
 * Describes an ad loader that loads an ad request and raises events for load failure or custom
 * native template ads.
 */
using System;

namespace GoogleMobileAds.Common
{
    public interface IAdLoaderClient
    {
        event EventHandler<Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<Api.CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
        void LoadAd(Api.AdRequest request);
    }
}
