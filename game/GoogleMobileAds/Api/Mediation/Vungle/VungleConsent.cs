/*
 * Holds the three consent states used with the Vungle consent client.
 */
namespace GoogleMobileAds.Api.Mediation.Vungle {
    public enum VungleConsent
    {
        UNKNOWN,
        ACCEPTED,
        DENIED,
    }
}
