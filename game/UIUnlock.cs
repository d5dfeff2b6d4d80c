/*
 * Handles the popup for unlocking a premium pack with coins. SetPackID loads the pack's name and
 * price from GameConfig. OnUnlock then either spends the coins and announces the unlock, or opens
 * the shop when coins are short.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIUnlock : MonoBehaviour
{
    public Text m_TextTitlte;
    public Text m_TextPrice;
    private int packID;
    private int price;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// This must be called before OnUnlock, which uses the cached packID and price.
    /// </summary>
    public void SetPackID(int id)
    {
        packID = id;
        price = Singleton<GameConfig>.Instance.m_PremiumPackages[id].coinNeedToUnlock;
        m_TextPrice.text = Singleton<GameConfig>.Instance.m_PremiumPackages[id].coinNeedToUnlock.ToString();
        m_TextTitlte.text = Singleton<GameConfig>.Instance.m_PremiumPackages[id].name;
    }
    public void OnClose()
    {

        SoundManager.Instance.PlayButtonClick();
       
    }

    public void OnUnlock()
    {
        SoundManager.Instance.PlayButtonClick();

        // The comparison is inclusive, so having exactly the price, such as 300 coins for a
        // 300-coin pack, is enough.
        if(Singleton<PlayerProfile>.Instance.GetCoin() >= price)
        {
            Singleton<PlayerProfile>.Instance.UseCoin(price);
            Singleton<PlayerProfile>.Instance.SetPremiumPackUnlocked(packID);
            // UIPackageSelect listens for this and redraws its premium rows.
            EventManager.TriggerEvent("PremiumPackUnpacked");
            this.GetComponent<UIPopup>().Hide();
        }
        else
        {
            Singleton<UIManager>.Instance.ShowShop();
        }
    }
}
