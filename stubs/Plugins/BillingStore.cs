// Stand-in for the billing store (not rebuilt): no purchase is paid and a restore finds nothing.
// Only a test's own call may mark a product paid.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public static class BillingStore
    {
        private static readonly HashSet<string> s_Paid = new HashSet<string>();

        /// <summary>
        /// For tests only: the next purchase of that product is paid.
        /// </summary>
        public static void MarkPaid(string productId)
        {
            s_Paid.Add(productId);
        }

        /// <summary>
        /// True when the store reports the purchase paid.
        /// </summary>
        public static bool Purchase(string productId)
        {
            return s_Paid.Remove(productId);
        }

        public static string[] Restore()
        {
            return new string[0];
        }
    }
}
