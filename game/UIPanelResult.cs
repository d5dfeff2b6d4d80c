/*
 * Shows the result panel after a level: a random cheer word, the pack completion percentage out of
 * 300 levels, and a count-up of that percentage when a new level was cleared. OnNext either moves
 * to the next level through UIManager or, from level 79 on, hides the storage board and reports
 * the package as complete. It reads the current group, pack and level from GameManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIPanelResult : MonoBehaviour
{
    public Text m_CheerText;
    public Text m_PercentageText;

    private bool isNew = true;

    private string[] m_CheerString = new string[] { "AWESOME", "STUNNING", "BRILLIANT", "FABULOUS", "GREAT" };

    public void Awake()
    {
        // Keeps the panel alive across scene loads, so the same instance is reused.
        DontDestroyOnLoad(this.gameObject);
    }

    // Use this for initialization
    void Start()
    {
        // The integer overload of Random.Range excludes its maximum, so indices 0 to 4 can all be
        // picked.
        m_CheerText.text = m_CheerString[UnityEngine.Random.Range(0, m_CheerString.Length)];
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Refresh()
    {
        int group = Singleton<GameManager>.Instance.m_Group;
        int packIndex = Singleton<GameManager>.Instance.m_Pack;

        // The percentage divides by 300. For example, 150 completed levels show "50.0%".
        float percent = 100.0f * Singleton<PlayerProfile>.Instance.GetCompletedLevels(group, packIndex) / 300;
        m_PercentageText.text = percent.ToString("F1") + "%";
    }

    public void OnNext()
    {
        SoundManager.Instance.PlayButtonClick();

        int level = Singleton<GameManager>.Instance.m_Level;
        // Levels below 79 go on to the next level, and level 79 or higher ends the package.
        if (level < 79)
        {
            Singleton<UIManager>.Instance.OnNextLevel();
        }
        else
        {
            //Hide panel
            Singleton<GameManager>.Instance.m_StorageBoard.gameObject.SetActive(false);
            Singleton<UIManager>.Instance.OnPackageComplete(Singleton<GameManager>.Instance.newLevel);
        }

    }

    public void RunText()
    {
        int level = Singleton<GameManager>.Instance.m_Level;
        int group = Singleton<GameManager>.Instance.m_Group;
        int packIndex = Singleton<GameManager>.Instance.m_Pack;

        // For example, level 29 gives 9.67% as the old value, and a new clear makes the target
        // 10.0%.
        float oldPercent = 100.0f * level / 300;
        float newPercent = oldPercent;

        if (Singleton<GameManager>.Instance.newLevel)
        {
            newPercent = 100.0f * (level + 1) / 300;
            StartCoroutine(coRunText(oldPercent, newPercent));
        }
    }

    /// <summary>
    /// Advances by 0.1 every 0.03 seconds while the value is below target, showing one decimal
    /// place. From 9.67 toward 10.0 it shows four values in about 0.12 s.
    /// </summary>
    IEnumerator coRunText(float percent, float target)
    {
        while (percent < target)
        {
            m_PercentageText.text = percent.ToString("F1") + "%";
            percent = percent + 0.1f;
            yield return new WaitForSeconds(0.03f);
        }
    }
}
