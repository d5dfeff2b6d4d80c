/*
 * Shows banner, interstitial and rewarded video ads through the Google Mobile Ads SDK and keeps
 * one of each loading. Start initializes the SDK and makes the first requests. Every failed-load
 * handler starts a new request at once, and a closed rewarded video triggers another load. Callers
 * pass a callback when showing an interstitial or rewarded video; it is kept in a field and
 * invoked from the matching ad event. Once the banner has loaded, it is hidden again if the shared
 * ad-removed check says ads are removed.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;

public class AdsManager : Singleton<AdsManager>
{
    public delegate void RewardedVideoCallback();

    private BannerView bannerView;
    private InterstitialAd interstitialAd;
    private AdRequest interstitialRequest;

    private RewardBasedVideoAd rewardBasedVideo;
    private RewardedVideoCallback m_RewardCallback;

    private InterstitialCallback m_InterstitialCallback;

    private float m_LastTimeShowInterstitial;

    private void Start()
    {
        m_LastTimeShowInterstitial = Time.time;
        
        string appId = "YOUR_ADMOB_APP_ID";
        
        MobileAds.Initialize(appId);

        RequestBanner();
        RequestInterstitial();

        // The rewarded ad object is a shared instance, so its handlers are attached here once.
        // Later RequestRewardAd calls reuse it without adding them again, unlike the banner and
        // interstitial, which get a new object and new handlers on every request.
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
        rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
        rewardBasedVideo.OnAdStarted+=HandleRewardBasedVideoStarted;
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdClosed+=HandleRewardBasedVideoClosed;
        rewardBasedVideo.OnAdLeavingApplication+=HandleRewardBasedVideoLeftApplication;
        RequestRewardAd();
    }
    
    /// <summary>
    /// Creates a fresh bottom-of-screen banner on each call and shows it before its load completes.
    /// A caller replacing an old banner must destroy it first, as the failure handler does.
    /// </summary>
    private void RequestBanner()
    {
        string bannerId = "YOUR_BANNER_AD_UNIT_ID";
        
        bannerView = new BannerView(bannerId, AdSize.Banner, AdPosition.Bottom);
        bannerView.OnAdLoaded += new EventHandler<EventArgs>(HandleOnAdLoaded);
        bannerView.OnAdFailedToLoad += new EventHandler<AdFailedToLoadEventArgs>(HandleOnAdFailedToLoad);
        bannerView.OnAdOpening += new EventHandler<EventArgs>(HandleOnAdOpened);
        bannerView.OnAdClosed += new EventHandler<EventArgs>(HandleOnAdClosed);
        bannerView.OnAdLeavingApplication += new EventHandler<EventArgs>(HandleOnAdLeavingApplication);
        AdRequest request = new AdRequest.Builder().AddTestDevice("YOUR_TEST_DEVICE_ID").Build();
        bannerView.LoadAd(request);
        bannerView.Show();
    }

    /// <summary>
    /// Replaces the interstitialAd field with a new ad and starts its load. The previous object is
    /// not destroyed here, so whoever still holds it (the close handler, through sender) releases
    /// it.
    /// </summary>
    private void RequestInterstitial()
    {
        string adId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

        interstitialAd = new InterstitialAd(adId);

        interstitialAd.OnAdLoaded += new EventHandler<EventArgs>(HandleOnInterstitialAdLoaded);
        interstitialAd.OnAdFailedToLoad +=  new EventHandler<AdFailedToLoadEventArgs>(HandleOnInterstitialAdFailedToLoad);
        interstitialAd.OnAdOpening +=  new EventHandler<EventArgs>(HandleOnInterstitialAdOpened);
        interstitialAd.OnAdClosed +=  new EventHandler<EventArgs>(HandleOnInterstitialAdClosed);
        interstitialAd.OnAdLeavingApplication +=  new EventHandler<EventArgs>(HandleOnInterstitialAdLeavingApplication);
        AdRequest request = new AdRequest.Builder().AddTestDevice("YOUR_TEST_DEVICE_ID").Build();
        interstitialAd.LoadAd(request);
    }

    /// <summary>
    /// Called from Start, after a failed load and after a close, so a video is requested again as
    /// soon as the last one can no longer be shown.
    /// </summary>
    private void RequestRewardAd() 
    { 
        string adUnitId = "YOUR_REWARDED_AD_UNIT_ID";
        AdRequest request = new AdRequest.Builder().AddTestDevice("YOUR_TEST_DEVICE_ID").Build();
        rewardBasedVideo.LoadAd(request, adUnitId); 
    }
    
    #region Banner callback handlers

    public void HandleOnAdLoaded(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received");
        // The banner was already shown in RequestBanner, so when ads are removed it is hidden as
        // soon as its content arrives; otherwise it stays visible.
        if (!VelsazoLib.Instance.IsAdRemoved())
            return;

        HideBanner();
    }

    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: " + args.Message);
        // The failed banner is destroyed before a replacement is created, because RequestBanner
        // overwrites bannerView. A new request follows immediately, with no delay or retry limit.
        bannerView.Destroy();
        RequestBanner();
    }

    public void HandleOnAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    public void HandleOnAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
    }

    public void HandleOnAdLeavingApplication(object sender, EventArgs args)
    {
        print("HandleAdLeavingApplication event received");
    }

    #endregion

    #region Interstitial callback handlers

    public void HandleOnInterstitialAdLoaded(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received");
    }

    public void HandleOnInterstitialAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: " + args.Message);
        // Same pattern as the banner: the failed interstitial is destroyed, then a new one is
        // requested into the field.
        interstitialAd.Destroy();
        RequestInterstitial();
    }

    public void HandleOnInterstitialAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    public void HandleOnInterstitialAdClosed(object sender, EventArgs args)
    {
        // The shown ad was already replaced in ShowInterstitial; it is released once closed.
        ((InterstitialAd)sender).Destroy();
        EventManager.TriggerEvent("InterstitialAdClosed");
        // The callback is cleared before its call, so it fires once per shown interstitial and may
        // show the next one with its own callback; the event is raised first either way.
        if(m_InterstitialCallback!=null)
        {
            InterstitialCallback callback = m_InterstitialCallback;
            m_InterstitialCallback=null;
            callback();
        }
				
        print("HandleAdClosed event received");
    }

    public void HandleOnInterstitialAdLeavingApplication(object sender, EventArgs args)
    {
        print("HandleAdLeavingApplication event received");
    }

    #endregion

    #region RewardVideo

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLoaded event received");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);
        RequestRewardAd();
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args) 
    { 
        print("HandleRewardBasedVideoStarted event received"); 
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoClosed event received");
        RequestRewardAd();
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        print("HandleRewardBasedVideoRewarded event received");
        // m_RewardCallback is set only in ShowRewardedVideo and is not cleared here, so it stays
        // in place until the next ShowRewardedVideo replaces it.
        if (m_RewardCallback != null)
        {
            m_RewardCallback();
        }
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLeftApplication event received");
    }

#endregion


    #region Public Functions

    public void ShowBanner()
    {
        bannerView.Show();
    }

    public void HideBanner()
    {
        bannerView.Hide();
    }

    /// <summary>
    /// Returns false and does nothing when no interstitial is loaded. Otherwise the order matters:
    /// the ad is shown, its callback is stored, and RequestInterstitial then replaces
    /// interstitialAd. After that, the shown ad is reachable only as the sender of its own close
    /// event.
    /// </summary>
    public bool ShowInterstitial(InterstitialCallback callback = null, bool force = false)
    {
        if (interstitialAd.IsLoaded())
        {
            EventManager.TriggerEvent("ShowAdLoading");
            interstitialAd.Show();
            m_InterstitialCallback = callback;
            VelsazoLib.Instance.isWaitingAds = true;
            RequestInterstitial();
            return true;
        }
        else
        {
            Debug.Log("Add not loaded");
            return false;
        }
    }

    public bool IsRewardAdReady()
    {
        return rewardBasedVideo.IsLoaded();
    }
    
    /// <summary>
    /// Does nothing when no video is loaded, so the callback is then neither stored nor called;
    /// callers can check IsRewardAdReady first. The callback runs from
    /// HandleRewardBasedVideoRewarded, not on close, so it fires only when the reward event
    /// arrives.
    /// </summary>
    public void ShowRewardedVideo(RewardedVideoCallback callback)
    {
        Debug.Log("Try To Show Rewareded");
        if (rewardBasedVideo.IsLoaded())
        {
            m_RewardCallback = callback;
            Debug.Log("Show Rewareded");
            rewardBasedVideo.Show();
            VelsazoLib.Instance.isWaitingAds = true;
        }
    }

    private void ShowMediationTestSuite()
    {
        string appId = "YOUR_ADMOB_APP_ID";
        GoogleMobileAdsMediationTestSuite.Api.MediationTestSuite.Show(appId);
    }

    #endregion
    public void OnApplicationFocus(bool focus)
    {
    }
}
