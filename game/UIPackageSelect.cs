/*
 * Builds the pack selection screen, with one UIPackInfo row per basic package on the first page
 * and one per premium package on the second. It keeps both row lists so that Refresh, ShowCup and
 * the premium-unlock event can update rows in place, matching list index to GameConfig package
 * index. Update moves a page-indicator dot along with the horizontal scroll snap. Button clicks go
 * back through UIManager.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIPackageSelect : MonoBehaviour
{
    public GameObject m_PackInfoPrefab;
    public Transform m_Page1Content;
    public Transform m_Page2Contect;

    public HorizontalScrollSnap m_ScrollSnap;

    public RectTransform m_WhiteDot;
    public RectTransform m_LeftAnchor;
    public RectTransform m_RightANchor;

    /// <summary>
    /// Rows are stored in the same order as GameConfig's package arrays, so index i is package i.
    /// </summary>
    private List<UIPackInfo> m_FreePacks;
    private List<UIPackInfo> m_PremiumPacks;

    // Use this for initialization
    void Start()
    {
        CreateFirstTime();

        // UIUnlock triggers this event after a premium pack is bought with coins, and the premium
        // rows are then redrawn.
        EventManager.StartListening("PremiumPackUnpacked", OnPremiumPackUnlocked);
    }

    // Update is called once per frame
    void Update()
    {
        // The dot is placed by linear interpolation between the two anchors. For example, a scroll
        // position of 0.5 puts it halfway between them.
        m_WhiteDot.anchoredPosition = m_LeftAnchor.anchoredPosition + (m_RightANchor.anchoredPosition - m_LeftAnchor.anchoredPosition) * m_ScrollSnap.GetPositionInPercentage();
    }

    /// <summary>
    /// This must run before Refresh, ShowCup or OnPremiumPackUnlocked, because they index the lists
    /// it fills. Calling it again would create a second set of rows under the same pages.
    /// </summary>
    public void CreateFirstTime()
    {
        m_FreePacks = new List<UIPackInfo>();
        m_PremiumPacks = new List<UIPackInfo>();

        RectTransform rectPage = m_Page1Content.GetComponent<RectTransform>();
        // Each row gets 300 units of height. For example, 5 basic packs give a content height of 5
        // × 300 + 100 = 1600.
        rectPage.sizeDelta = new Vector2(rectPage.sizeDelta.x, 300 * Singleton<GameConfig>.Instance.m_BasicPackages.Length + 100); //100 is a margin at the bottom for nice look

        for (int i = 0; i < Singleton<GameConfig>.Instance.m_BasicPackages.Length; ++i)
        {
            GameObject packInfoGO = GameObject.Instantiate(m_PackInfoPrefab, Vector3.zero, Quaternion.identity);
            packInfoGO.transform.SetParent(m_Page1Content);
            // The scale is reset after parenting, because SetParent keeps the world transform by
            // default and could otherwise leave the row scaled to its new parent.
            packInfoGO.transform.localScale = Vector3.one;

            packInfoGO.GetComponent<UIPackInfo>().SetData(0, i, Singleton<GameConfig>.Instance.m_BasicPackages[i]);

            //Event button handler
            int j = i;
            // The prefab must have a child named "ImageFrame" with a Button, or Find returns null
            // and this line throws.
            packInfoGO.transform.Find("ImageFrame").GetComponent<Button>().onClick.AddListener(
                () =>
                {
                    OnPackageSelect(0, j);
                }
                );

            //Add to pack precreated
            m_FreePacks.Add(packInfoGO.GetComponent<UIPackInfo>());
        }


        rectPage = m_Page2Contect.GetComponent<RectTransform>();
        rectPage.sizeDelta = new Vector2(rectPage.sizeDelta.x, 300 * Singleton<GameConfig>.Instance.m_PremiumPackages.Length + 100); //100 is a margin at the bottom for nice look

        for (int i = 0; i < Singleton<GameConfig>.Instance.m_PremiumPackages.Length; ++i)
        {
            GameObject packInfoGO = GameObject.Instantiate(m_PackInfoPrefab, Vector3.zero, Quaternion.identity);
            packInfoGO.transform.SetParent(m_Page2Contect);
            packInfoGO.transform.localScale = Vector3.one;

            packInfoGO.GetComponent<UIPackInfo>().SetData(1, i, Singleton<GameConfig>.Instance.m_PremiumPackages[i]);

            //Event button handler
            int j = i;
            packInfoGO.transform.Find("ImageFrame").GetComponent<Button>().onClick.AddListener(
                () =>
                {
                    OnPackageSelect(1, j);
                }
                );

            //Add to pack precreated
            m_PremiumPacks.Add(packInfoGO.GetComponent<UIPackInfo>());
        }
    }

    /// <summary>
    /// Rewrites every row from current config and profile data without creating new objects. The
    /// config array lengths must still match the list counts.
    /// </summary>
    public void Refresh()
    {
        for (int i = 0; i < Singleton<GameConfig>.Instance.m_BasicPackages.Length; ++i)
        {
            m_FreePacks[i].SetData(0, i, Singleton<GameConfig>.Instance.m_BasicPackages[i]);
        }

        for (int i = 0; i < Singleton<GameConfig>.Instance.m_PremiumPackages.Length; ++i)
        {
            m_PremiumPacks[i].SetData(1, i, Singleton<GameConfig>.Instance.m_PremiumPackages[i]);
        }
    }

    public void OnPackageSelect(int group, int id)
    {
        Debug.Log(group + " " + id);
        Singleton<UIManager>.Instance.OnPackageSelect(group, id);

        SoundManager.Instance.PlayButtonClick();
    }

    public void OnBack()
    {
        Singleton<UIManager>.Instance.OnBackPackageSelect();
        SoundManager.Instance.PlayButtonClick();
    }

    /// <summary>
    /// Updates and animates only the pack that GameManager currently holds. Group 0 uses the free
    /// list and any other group uses the premium list.
    /// </summary>
    public void ShowCup()
    {
        int group = Singleton<GameManager>.Instance.m_Group;
        int pack = Singleton<GameManager>.Instance.m_Pack;

        //Update text again
        if (group == 0)
        {
            m_FreePacks[pack].SetData(0, pack, Singleton<GameConfig>.Instance.m_BasicPackages[pack]);
            m_FreePacks[pack].ShowCup();
        }
        else
        {
            m_PremiumPacks[pack].SetData(1, pack, Singleton<GameConfig>.Instance.m_PremiumPackages[pack]);
            m_PremiumPacks[pack].ShowCup();
        }
    }

    /// <summary>
    /// Redraws all premium rows, because the event does not say which pack was unlocked.
    /// </summary>
    public void OnPremiumPackUnlocked()
    {
        for (int i = 0; i < Singleton<GameConfig>.Instance.m_PremiumPackages.Length; ++i)
        {
            m_PremiumPacks[i].SetData(1, i, Singleton<GameConfig>.Instance.m_PremiumPackages[i]);
        }
    }
}
