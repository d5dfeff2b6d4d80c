namespace GoogleMobileAds.Common.Mediation.UnityAds
{
    /// <summary>
    /// Consent is a bool, so an unknown state cannot be passed here.
    /// </summary>
    public interface IUnityAdsClient
    {
        /// <summary>
        /// API for setting GDPR consent metadata. Allows placement of an opt-out for their end users of the SDK.
        /// </summary>
        void SetGDPRConsentMetaData(bool consent);
    }
}
