namespace GoogleMobileAds.Common.Mediation.AppLovin
{
    /// <summary>
    /// Consent and age restriction are passed as plain bools. The unknown state described below can
    /// only be kept by not calling these setters.
    /// </summary>
    public interface IAppLovinClient
    {
        /// <summary>
        ///  This API initializes AppLovin Privacy Settings and Age restricted user segmentation for mediation in Android.
        /// </summary>
        void Initialize();

        /// <summary>
        /// <p>Allows you to pass the user's consent status to AppLovin SDK within AdMob's mediation pipeline. The user consent can be: true / false / unknown. </p>
        /// <p>If the user has opted out of sharing their personal information, you can set user consent with the value ‘false', and AppLovin SDK will use 
        /// the appropriate non-personalized content call accordingly. If your application is international and has to comply with GDPR requirements, refer to Consent Flow User 
        /// Guide (https://developers.google.com/admob/android/eu-consent) The default value is ‘unknown'</p>
        /// </summary>
        void SetHasUserConsent(bool hasUserConsent);

        /// <summary>
        /// Allows you to pass your user's age limit within AdMob's mediation pipeline (ageRestrictedUser: true/false/unknown).
        /// </summary>
        void SetIsAgeRestrictedUser(bool isAgeRestrictedUser);
    }
}
