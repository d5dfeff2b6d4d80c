using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAdsMediationTestSuite.Common
{
    /// <summary>
    /// The Google Mobile Ads Mediation Test Suite client interface.
    /// </summary>
    public interface IMediationTestClient
    {
        /// <summary>
        /// Event raised when the GMA-Mediation Test Suite has dismissed.
        /// </summary>
        event EventHandler<EventArgs> OnMediationTestSuiteDismissed;

        /// <summary>
        /// Sets the AdRequest object to the Mediation TestSuite.
        /// </summary>
        AdRequest AdRequest { set; }

        /// <summary>
        /// Shows the Mediation Test Suite with the appId.
        /// </summary>
        void Show(string appId);
    }
}
