using UnityEngine;

/// <summary>
/// Base of the scene's managers: the one object of T, found in the scene on first use.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T m_Instance;

    public static T Instance
    {
        get
        {
            // A destroyed object compares equal to null, so a new scene's object is found again.
            if (m_Instance == null)
            {
                m_Instance = FindObjectOfType<T>();
            }
            return m_Instance;
        }
    }
}
