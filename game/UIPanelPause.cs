/*
 * Drives the pause/settings panel: three toggles (sound, music, notification) stored in
 * PlayerProfile as 0 or 1, their labels and sprites, a back-to-level-select button, and a title
 * that switches between pause and settings. Each toggle flips the stored value and then redraws
 * every button from the profile.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPanelPause : MonoBehaviour
{
    public Image m_ButtonMusic;
    public Image m_ButtonSound;
    public Image m_ButtonNoti;

    public Text m_TextMusic;
    public Text m_TextSound;
    public Text m_TextNoti;

    public Sprite[] m_SoundSprite;
    public Sprite[] m_MusicSprite;
    public Sprite[] m_NotiSprite;

    public Text m_TextTitle;
    // Use this for initialization
    void Start()
    {
        RefreshButtonState();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnBackToLevel()
    {
        SoundManager.Instance.PlayButtonClick();
        Singleton<UIManager>.Instance.OnBackToLevelSelect();
    }

    public void OnSound()
    {
        SoundManager.Instance.PlayButtonClick();

        int enable = Singleton<PlayerProfile>.Instance.GetSoundState();
        // Flips between 0 and 1 (1 becomes 0, 0 becomes 1). This holds only while the stored state
        // is 0 or 1.
        enable = 1 - enable;
        Singleton<PlayerProfile>.Instance.SetSoundState(enable);

        RefreshButtonState();
    }

    public void OnMusic()
    {
        SoundManager.Instance.PlayButtonClick();

        int enable = Singleton<PlayerProfile>.Instance.GetMusicState();
        enable = 1 - enable;
        Singleton<PlayerProfile>.Instance.SetMusicState(enable);

        RefreshButtonState();

        // Tells listeners that the music setting changed, so they can start or stop music.
        EventManager.TriggerEvent("MusicChange");
    }

    /// <summary>
    /// Reads the state back from PlayerProfile rather than keeping a local copy. Each state indexes
    /// its sprite array, so each array needs at least two entries, index 0 for off and 1 for on.
    /// </summary>
    private void RefreshButtonState()
    {
        int sound = Singleton<PlayerProfile>.Instance.GetSoundState();
        int music = Singleton<PlayerProfile>.Instance.GetMusicState();
        int noti = Singleton<PlayerProfile>.Instance.GetNotiState();

        m_TextMusic.text = music == 1 ? "Music On" : "Music Off";
        m_TextSound.text = sound == 1 ? "Sound On" : "Sound Off";
        m_TextNoti.text = noti == 1 ? "Noti On" : "Noti Off";

        m_ButtonMusic.sprite = m_MusicSprite[music];
        m_ButtonSound.sprite = m_SoundSprite[sound];
        m_ButtonNoti.sprite = m_NotiSprite[noti];
    }

    public void OnNoti()
    {
        SoundManager.Instance.PlayButtonClick();

        int enable = Singleton<PlayerProfile>.Instance.GetNotiState();
        enable = 1 - enable;
        Singleton<PlayerProfile>.Instance.SetNotiState(enable);

        RefreshButtonState();
    }

    public void OnClose()
    {
        SoundManager.Instance.PlayButtonClick();
    }

    public void Show()
    {
    }

    public void Hide()
    {
    }

    public void SetAsSetting()
    {
        m_TextTitle.text = "SETTING";
    }

    public void SetAsPause()
    {
        m_TextTitle.text = "PAUSED";
    }
}
