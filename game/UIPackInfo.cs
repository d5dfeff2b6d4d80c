/*
 * Shows one pack's row in the pack list: its name, description, progress, price and lock or
 * completion state. The rows are built and refreshed by UIPackageSelect through SetData, and
 * ShowCup plays a cup pop-in. Progress comes from PlayerProfile and the level total from
 * GameConfig.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPackInfo : MonoBehaviour {

    public Text m_TextName;
    public Text m_TextDescription;
    public Text m_TextProgression;
    public Text m_TextProgression1;
    public Text m_TextPrice;

    public Image m_ButtonImage;

    public GameObject m_InComplete;
    public GameObject m_Completed;
    public GameObject m_Locked;

    public Sprite m_PackNotComplelted;
    public Sprite m_PackComplelted;
    public Sprite m_PackDisabled;

    public GameObject m_CupImage;

    /// <summary>
    /// Group 0 means basic packs and group 1 premium packs, indexed by id; data supplies only the
    /// name and description.
    /// </summary>
    public void SetData(int group, int id, PackageInfo data)
    {
        m_TextName.text = data.name;
        m_TextDescription.text = data.description;

        // A group other than 0 or 1 keeps this total of 300 and never sets the price text.
        int totalLevels = 300;
        if(group == 0)
        {
            totalLevels = Singleton<GameConfig>.Instance.m_BasicPackages[id].totalLevels;
        }
        else if(group == 1)
        {
            totalLevels = Singleton<GameConfig>.Instance.m_PremiumPackages[id].totalLevels;
            m_TextPrice.text = Singleton<GameConfig>.Instance.m_PremiumPackages[id].coinNeedToUnlock.ToString();
        }
        int completedLevel = Singleton<PlayerProfile>.Instance.GetCompletedLevels(group, id);
        m_TextProgression.text = completedLevel.ToString() + "/" + totalLevels.ToString();
        // Both progression labels get the same text, for example "12/40".
        m_TextProgression1.text = completedLevel.ToString() + "/" + totalLevels.ToString();

        //First check if this pack is unlocked
        bool unlocked = false;
        // Basic packs are always unlocked; any other group asks PlayerProfile whether premium pack
        // id is unlocked.
        if (group == 0)
        {
            unlocked = true;
        }
        else
        {
            unlocked = Singleton<PlayerProfile>.Instance.IsPremiumPackUnlocked(id);
        }

        // Exactly one of the three panels (locked, incomplete, completed) is left active, and the
        // button sprite matches it.
        if (!unlocked)
        {
            //Set button, locked panel
            m_ButtonImage.sprite = m_PackDisabled;
            m_Locked.gameObject.SetActive(true);
            m_InComplete.gameObject.SetActive(false);
            m_Completed.gameObject.SetActive(false);
        }
        else
        {
            // A pack counts as complete once completedLevel reaches totalLevels or goes past it.
            if(completedLevel < totalLevels)
            {
                m_ButtonImage.sprite = m_PackNotComplelted;
                m_Locked.gameObject.SetActive(false);
                m_InComplete.gameObject.SetActive(true);
                m_Completed.gameObject.SetActive(false);
            }
            else
            {
                m_ButtonImage.sprite = m_PackComplelted;
                m_Locked.gameObject.SetActive(false);
                m_InComplete.gameObject.SetActive(false);
                m_Completed.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// The cup is reset to zero scale before the tween, so it grows to full size over one second
    /// and overshoots slightly, which is the easeOutBack curve.
    /// </summary>
    public void ShowCup()
    {
        Debug.Log("ShowCUP");
        m_CupImage.transform.localScale = Vector3.zero;
        LeanTween.scale(m_CupImage, Vector3.one, 1f).setEase(LeanTweenType.easeOutBack);
    }
}
