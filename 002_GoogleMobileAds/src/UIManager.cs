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
