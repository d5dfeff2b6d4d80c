using UnityEngine;

/// <summary>
/// Store rating, in-app purchases and ad removal.
/// </summary>
public class VelsazoLib : Singleton<VelsazoLib>
{
    public bool isWaitingAds;
    public string m_StoreUrl;

    public void OpenStoreRating()
    {
        Application.OpenURL(m_StoreUrl);
    }

    public void OnBuyIAP(string productId, System.Action<string> onSuccess)
    {
        Singleton<Purchaser>.Instance.BuyProductID(productId, onSuccess);
    }

    /// <summary>
    /// Ad removal is the one product that a restore gives back.
    /// </summary>
    public void RestorePurchase()
    {
        Singleton<Purchaser>.Instance.RestorePurchases(OnRestored);
    }

    private void OnRestored(string productId)
    {
        if (productId == Purchaser.kProductIDRemoveAd)
        {
            SetAdRemoved();
        }
    }

    public void SetAdRemoved()
    {
        PlayerPrefs.SetInt("AdRemoved", 1);
        PlayerPrefs.Save();
        Singleton<AdsManager>.Instance.HideBanner();
    }

    public bool IsAdRemoved()
    {
        return PlayerPrefs.GetInt("AdRemoved", 0) == 1;
    }
}
