namespace GoogleMobileAds.Common
{
    /// <summary>
    /// The Google Mobile Ads client interface.
    /// </summary>
    public interface IMobileAdsClient
    {
        /// <summary>
        /// Initialize the Google Mobile Ads SDK.
        /// </summary>
        void Initialize(string appId);

        /// <summary>
        /// Sets the app's audio volume.
        /// </summary>
        void SetApplicationVolume(float volume);

        /// <summary>
        /// Sets whether the app is muted.
        /// </summary>
        void SetApplicationMuted(bool muted);

        /// <summary>
        /// Sets whether the app should be paused when the user goes to the
        /// background.
        /// </summary>
        /// <param name="pause">If <c>true</c> then pause background processes.</param>
        void SetiOSAppPauseOnBackground(bool pause);
    }
}
