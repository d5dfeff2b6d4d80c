// Stand-in for the Google Mobile Ads plug-in (an ad service, not rebuilt): every load succeeds, and a
// shown ad is closed by the player on a later frame. Compiled in the game assembly beside Enums.cs.
using System;
using System.Collections;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId)
        {
            // Only logs here; the app ID is ignored and no SDK is started, unlike the plug-in,
            // which sets up the Mobile Ads SDK.
            Debug.Log("MobileAds: initialized");
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public Builder AddTestDevice(string deviceId) { return this; }
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class Reward : EventArgs
    {
        public string Type { get; set; }
        public double Amount { get; set; }
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    public class BannerView
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        /// <summary>
        /// The loaded event fires at once, inside LoadAd and before it returns, where the plug-in
        /// raises it later, once the ad has been fetched.
        /// </summary>
        public void LoadAd(AdRequest request) { OnAdLoaded?.Invoke(this, EventArgs.Empty); }
        public void Show() { Debug.Log("Banner: shown"); }
        public void Hide() { Debug.Log("Banner: hidden"); }
        public void Destroy() { }
    }

    /// <summary>
    /// What the interstitial and the rewarded video share: a loaded ad is shown once; it opens at
    /// once and the player closes it on the next frame.
    /// </summary>
    public abstract class FullScreenAd
    {
        private bool m_Loaded;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        public bool IsLoaded() { return m_Loaded; }

        protected void Load()
        {
            m_Loaded = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        protected void Play(Action watched)
        {
            if (!m_Loaded)
            {
                return;
            }
            m_Loaded = false;
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            AdPlayer.Later(() =>
            {
                watched();
                OnAdClosed?.Invoke(this, EventArgs.Empty);
            });
        }
    }

    public class InterstitialAd : FullScreenAd
    {
        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request) { Load(); }
        public void Show() { Play(() => { }); }
        public void Destroy() { }
    }

    public class RewardBasedVideoAd : FullScreenAd
    {
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId) { Load(); }

        public void Show()
        {
            Play(() =>
            {
                OnAdStarted?.Invoke(this, EventArgs.Empty);
                // The reward is fixed as type "reward" and amount 1, where the plug-in passes the
                // type and amount set for the ad unit in AdMob.
                OnAdRewarded?.Invoke(this, new Reward { Type = "reward", Amount = 1 });
            });
        }
    }

    /// <summary>
    /// Plays a shown ad: the player closes it on the next frame.
    /// </summary>
    internal class AdPlayer : MonoBehaviour
    {
        private static AdPlayer s_Player;

        internal static void Later(Action closed)
        {
            if (s_Player == null)
            {
                s_Player = new GameObject("~GoogleMobileAds").AddComponent<AdPlayer>();
            }
            s_Player.StartCoroutine(Play(closed));
        }

        private static IEnumerator Play(Action closed)
        {
            yield return null;
            closed();
        }
    }
}

namespace GoogleMobileAdsMediationTestSuite.Api
{
    public static class MediationTestSuite
    {
        public static void Show(string appId)
        {
            Debug.Log("MediationTestSuite: shown");
        }
    }
}
