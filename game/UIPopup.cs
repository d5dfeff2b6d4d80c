/*
 * Base behaviour for popups. Show activates the popup and counts it in a static counter shared by
 * every popup. Hide fires the animator's "Hide" trigger, waits for the "PanelDisappear" state to
 * finish, then deactivates the object. Escape hides any active popup that does not set
 * m_AvoidBackKey.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIPopup : MonoBehaviour
{
    private Animator m_Animator;
    /// <summary>
    /// Counts open popups across all instances. It is raised by Show and lowered by Hide, and never
    /// goes below 0.
    /// </summary>
    public static int m_PopupCount = 0;

    public bool m_AvoidBackKey = false;
    private bool m_IsHiding = false;

    void Awake()
    {
        m_Animator = GetComponent<Animator>();
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // Every active popup runs this check, so one Escape press hides all popups that allow it.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (!m_AvoidBackKey)
            {
                Hide();
            }
        }
    }

    public void Show()
    {
        gameObject.SetActive(true);
        // Clears the hiding flag so that a popup shown again can be hidden again.
        m_IsHiding = false;
        m_PopupCount++;
    }

    public void Hide()
    {
        // A popup already hiding is not counted off again.
        if (m_IsHiding)
        {
            return;
        }
        m_IsHiding = true;
        m_Animator.SetTrigger("Hide");
        StartCoroutine(WaitAnimationEnded());
        // The count is lowered at once, before the animation ends.
        m_PopupCount--;
        if (m_PopupCount < 0)
        {
            m_PopupCount = 0;
        }
    }

    /// <summary>
    /// Waits in two phases. Checking only normalizedTime would see the previous state and could
    /// deactivate the popup before the disappear animation starts.
    /// </summary>
    private IEnumerator WaitAnimationEnded()
    {
        //Wait until the panelDissappear animation started
        while (!m_Animator.GetCurrentAnimatorStateInfo(0).IsName("PanelDisappear"))
        {
            yield return null;
        }

        //Wait until the animation totally end
        while (m_Animator.GetCurrentAnimatorStateInfo(0).IsName("PanelDisappear") && m_Animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1)
        {
            yield return null;
        }
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Puts the shared counter back to 0 without touching any popup.
    /// </summary>
    public static void ResetPopupCount()
    {
        m_PopupCount = 0;
    }
}
