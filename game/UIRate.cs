/*
 * Handles the rating popup. Five stars opens the store rating page through VelsazoLib, four stars
 * hides this popup, and close only plays the click sound. The object must also carry a UIPopup.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIRate : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnRate5Stars()
    {
        SoundManager.Instance.PlayButtonClick();
        Singleton<VelsazoLib>.Instance.OpenStoreRating();
    }

    public void OnRate4Stars()
    {
        SoundManager.Instance.PlayButtonClick();
        this.GetComponent<UIPopup>().Hide();
    }

    public void OnClose()
    {
        SoundManager.Instance.PlayButtonClick();
    }
}
