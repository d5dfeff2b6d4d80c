using UnityEngine;

/// <summary>
/// Plays the game's sounds while the sound state is on, and its music while the music state is on.
/// </summary>
public class SoundManager : Singleton<SoundManager>
{
    public AudioSource m_MusicSource;
    public AudioSource m_SoundSource;

    public AudioClip m_ButtonClick;
    public AudioClip m_BoardFulfilled;
    public AudioClip m_SnapOnBoard;
    public AudioClip m_ReleaseBlock;

    void Start()
    {
        // UIPanelPause raises it after saving the new music state.
        EventManager.StartListening("MusicChange", RefreshMusic);
        RefreshMusic();
    }

    private void RefreshMusic()
    {
        if (Singleton<PlayerProfile>.Instance.GetMusicState() == 1)
        {
            if (!m_MusicSource.isPlaying)
            {
                m_MusicSource.Play();
            }
        }
        else
        {
            m_MusicSource.Stop();
        }
    }

    private void PlaySound(AudioClip clip)
    {
        if (Singleton<PlayerProfile>.Instance.GetSoundState() == 1)
        {
            m_SoundSource.PlayOneShot(clip);
        }
    }

    public void PlayButtonClick()
    {
        PlaySound(m_ButtonClick);
    }

    public void PlayBoardFulfilled()
    {
        PlaySound(m_BoardFulfilled);
    }

    public void PlaySnapOnBoard()
    {
        PlaySound(m_SnapOnBoard);
    }

    public void PlayReleaseBlock()
    {
        PlaySound(m_ReleaseBlock);
    }
}
