/*
 * Describes a client that updates and reads the Vungle consent status together with its consent
 * message version.
 */
using GoogleMobileAds.Api.Mediation.Vungle;

namespace GoogleMobileAds.Common.Mediation.Vungle
{
    public interface IVungleClient
    {
        void UpdateConsentStatus(VungleConsent consentStatus, string consentMessageVersion);
        VungleConsent GetCurrentConsentStatus();
        string GetCurrentConsentMessageVersion();
    }
}
