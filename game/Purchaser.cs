using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Buys and restores the store's products through the billing store.
/// </summary>
public class Purchaser : Singleton<Purchaser>
{
    public static string kProductIDGoldPack1 = "gold_pack_1";
    public static string kProductIDGoldPack2 = "gold_pack_2";
    public static string kProductIDGoldPack3 = "gold_pack_3";
    public static string kProductIDGoldPack4 = "gold_pack_4";
    public static string kProductIDRemoveAd = "remove_ads";

    /// <summary>
    /// onPaid runs only when the store reports the purchase paid.
    /// </summary>
    public void BuyProductID(string productId, System.Action<string> onPaid)
    {
        if (BillingStore.Purchase(productId))
        {
            Debug.Log("Purchase paid: " + productId);
            onPaid(productId);
        }
        else
        {
            Debug.Log("Purchase not paid: " + productId);
        }
    }

    public void RestorePurchases(System.Action<string> onRestored)
    {
        foreach (string productId in BillingStore.Restore())
        {
            onRestored(productId);
        }
    }
}
