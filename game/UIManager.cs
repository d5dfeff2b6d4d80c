using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public abstract class IPanelData
{
    protected IPanelData()
    {
    }
}

/// <summary>
/// Subclasses implement Show and Hide. IsVisible can only be set inside this class.
/// </summary>
public abstract class IPPanelController : MonoBehaviour
{

    public bool IsVisible { get; private set; }
    public string PanelId { get; set; }

    public abstract void Show();
    public abstract void Hide();
}

/// <summary>
/// The screen flow: the package-select screen, which opens the game, the level and the popups.
/// </summary>
public class UIManager : Singleton<UIManager>
{
    public UIPackageSelect m_PackageSelect;
    public UIPopup m_PopupResult;
    public UIPopup m_PopupPause;
    public UIPopup m_PopupStore;
    public UIPopup m_PopupUnlock;

    /// <summary>
    /// A locked premium pack opens the unlock popup; otherwise the pack's first uncompleted level
    /// starts.
    /// </summary>
    public void OnPackageSelect(int group, int id)
    {
        if (group == 1 && !Singleton<PlayerProfile>.Instance.IsPremiumPackUnlocked(id))
        {
            m_PopupUnlock.GetComponent<UIUnlock>().SetPackID(id);
            m_PopupUnlock.Show();
            return;
        }

        PackageInfo[] packs = group == 0 ? Singleton<GameConfig>.Instance.m_BasicPackages : Singleton<GameConfig>.Instance.m_PremiumPackages;
        int level = Singleton<PlayerProfile>.Instance.GetCompletedLevels(group, id);
        if (level > packs[id].totalLevels - 1)
        {
            level = packs[id].totalLevels - 1;
        }
        m_PackageSelect.gameObject.SetActive(false);
        Singleton<GameManager>.Instance.LoadLevel(group, id, level);
    }

    /// <summary>
    /// The package-select screen is the first screen, so back leaves the game.
    /// </summary>
    public void OnBackPackageSelect()
    {
        Application.Quit();
    }

    public void OnBackToLevelSelect()
    {
        m_PopupPause.Hide();
        Singleton<GameManager>.Instance.ClearToBack();
        ShowPackageSelect();
    }

    public void OnNextLevel()
    {
        m_PopupResult.Hide();
        Singleton<GameManager>.Instance.ReleaseLevel();
        Singleton<GameManager>.Instance.LoadNextLevel();
    }

    public void OnPackageComplete(bool newLevel)
    {
        m_PopupResult.Hide();
        Singleton<GameManager>.Instance.ReleaseLevel();
        ShowPackageSelect();
        if (newLevel)
        {
            m_PackageSelect.ShowCup();
        }
    }

    public void ShowShop()
    {
        m_PopupStore.Show();
    }

    /// <summary>
    /// The popup opens first: RunText starts a coroutine, which needs an active object.
    /// </summary>
    public void ShowResult()
    {
        m_PopupResult.Show();
        UIPanelResult result = m_PopupResult.GetComponent<UIPanelResult>();
        result.Refresh();
        result.RunText();
    }

    private void ShowPackageSelect()
    {
        m_PackageSelect.gameObject.SetActive(true);
        m_PackageSelect.Refresh();
    }
}
