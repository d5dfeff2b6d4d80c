using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the player's star count.
/// </summary>
public class UIStarBar : MonoBehaviour
{
    public Text m_TextStar;

    // Use this for initialization
    void Start()
    {
        // The text is written only when StarChanged fires.
        EventManager.StartListening("StarChanged", Refresh);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Refresh()
    {
        m_TextStar.text = Singleton<PlayerProfile>.Instance.GetStar().ToString();
    }
}
