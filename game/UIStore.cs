/*
 * Handles the shop buttons. Each purchase passes a Purchaser product id and OnBuyIAPSuccess to
 * VelsazoLib. The callback maps the returned id to a coin grant or to ad removal, and restore is
 * forwarded to VelsazoLib.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UIStore : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnBuyPack1()
    {
        SoundManager.Instance.PlayButtonClick();
        Singleton<VelsazoLib>.Instance.OnBuyIAP(Purchaser.kProductIDGoldPack1, OnBuyIAPSuccess);
    }

    public void OnBuyPack2()
    {
        SoundManager.Instance.PlayButtonClick();
        Singleton<VelsazoLib>.Instance.OnBuyIAP(Purchaser.kProductIDGoldPack2, OnBuyIAPSuccess);
    }

    public void OnBuyPack3()
    {
        SoundManager.Instance.PlayButtonClick();
        Singleton<VelsazoLib>.Instance.OnBuyIAP(Purchaser.kProductIDGoldPack3, OnBuyIAPSuccess);
    }

    public void OnBuyPack4()
    {
        SoundManager.Instance.PlayButtonClick();
        Singleton<VelsazoLib>.Instance.OnBuyIAP(Purchaser.kProductIDGoldPack4, OnBuyIAPSuccess);
    }

    public void OnBuyRemoveAds()
    {
        SoundManager.Instance.PlayButtonClick();
        Singleton<VelsazoLib>.Instance.OnBuyIAP(Purchaser.kProductIDRemoveAd, OnBuyIAPSuccess);
    }

    public void OnRestore()
    {
        Singleton<VelsazoLib>.Instance.RestorePurchase();
        SoundManager.Instance.PlayButtonClick();
    }

    public void OnClose()
    {

        SoundManager.Instance.PlayButtonClick();
    }

    /// <summary>
    /// Each id is checked on its own, and an id that matches none does nothing. The grants are pack
    /// 1 → 240 coins, pack 2 → 720, pack 3 → 1340 and pack 4 → 2930, while remove-ads sets the
    /// ad-removed flag.
    /// </summary>
    public void OnBuyIAPSuccess(string id)
    {
        if (id.Equals(Purchaser.kProductIDGoldPack1))
        {
            Singleton<PlayerProfile>.Instance.AddCoin(240);
        }
        if (id.Equals(Purchaser.kProductIDGoldPack2))
        {
            Singleton<PlayerProfile>.Instance.AddCoin(720);
        }
        if (id.Equals(Purchaser.kProductIDGoldPack3))
        {
            Singleton<PlayerProfile>.Instance.AddCoin(1340);
        }
        if (id.Equals(Purchaser.kProductIDGoldPack4))
        {
            Singleton<PlayerProfile>.Instance.AddCoin(2930);
        }
        if (id.Equals(Purchaser.kProductIDRemoveAd))
        {
            Singleton<VelsazoLib>.Instance.SetAdRemoved();
        }
    }
}
