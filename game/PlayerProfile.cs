/*
 * Stores the player's state as PlayerPrefs integers under fixed keys and saves after every change.
 * Each getter has a default: 0 for coins, stars, progress and premium flags, and 1 for the sound,
 * music and notification switches. Progress keys join the group and the pack, so each pack keeps
 * its own count.
 */
using UnityEngine;

/// <summary>
/// The player's coins, progress, stars, premium packs and settings, all kept in PlayerPrefs.
/// </summary>
public class PlayerProfile : Singleton<PlayerProfile>
{
    public int GetCoin()
    {
        return PlayerPrefs.GetInt("Coin", 0);
    }

    public void AddCoin(int value)
    {
        PlayerPrefs.SetInt("Coin", GetCoin() + value);
        PlayerPrefs.Save();
    }

    public void UseCoin(int value)
    {
        PlayerPrefs.SetInt("Coin", GetCoin() - value);
        PlayerPrefs.Save();
    }

    public int GetCompletedLevels(int group, int pack)
    {
        return PlayerPrefs.GetInt("CompletedLevels_" + group + "_" + pack, 0);
    }

    /// <summary>
    /// Levels are played in order: a level not completed before raises the count to level + 1 and
    /// gives one star.
    /// </summary>
    public void OnLevelComplete(int group, int pack, int level)
    {
        // Example: with a count of 3, completing level 2 changes nothing because 3 <= 2 is false,
        // so a replay gives no star. Completing level 3 sets the count to 4 and adds one star.
        if (GetCompletedLevels(group, pack) <= level)
        {
            PlayerPrefs.SetInt("CompletedLevels_" + group + "_" + pack, level + 1);
            PlayerPrefs.SetInt("Star", GetStar() + 1);
            PlayerPrefs.Save();
            // Raised after the save, so a listener that calls GetStar reads the new total.
            EventManager.TriggerEvent("StarChanged");
        }
    }

    public int GetStar()
    {
        return PlayerPrefs.GetInt("Star", 0);
    }

    public bool IsPremiumPackUnlocked(int id)
    {
        // Only a stored 1 counts as unlocked. A missing key falls back to 0 and reads as locked.
        return PlayerPrefs.GetInt("PremiumPack_" + id, 0) == 1;
    }

    public void SetPremiumPackUnlocked(int id)
    {
        PlayerPrefs.SetInt("PremiumPack_" + id, 1);
        PlayerPrefs.Save();
    }

    public int GetSoundState()
    {
        return PlayerPrefs.GetInt("Sound", 1);
    }

    public void SetSoundState(int state)
    {
        PlayerPrefs.SetInt("Sound", state);
        PlayerPrefs.Save();
    }

    public int GetMusicState()
    {
        return PlayerPrefs.GetInt("Music", 1);
    }

    public void SetMusicState(int state)
    {
        PlayerPrefs.SetInt("Music", state);
        PlayerPrefs.Save();
    }

    public int GetNotiState()
    {
        return PlayerPrefs.GetInt("Noti", 1);
    }

    public void SetNotiState(int state)
    {
        PlayerPrefs.SetInt("Noti", state);
        PlayerPrefs.Save();
    }
}
