// Stand-in for Unity UI and the event system (not rebuilt): the text writes to standard output,
// which stands in for the screen; buttons are pressed through the host's calls.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private readonly List<UnityAction> m_Listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { m_Listeners.Add(call); }

        public void Invoke()
        {
            foreach (UnityAction call in m_Listeners.ToArray())
            {
                call();
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current { get; } = new EventSystem();

        /// <summary>
        /// False: scene buttons are pressed through the host's calls, not by the pointer.
        /// </summary>
        public bool IsPointerOverGameObject() { return false; }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// The game loads no other scene; only its namespace is used.
    /// </summary>
    public static class SceneManager
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        private string m_Text = "";

        /// <summary>
        /// Setting it writes "object name: text" to standard output.
        /// </summary>
        public string text
        {
            get { return m_Text; }
            set
            {
                m_Text = value;
                Console.WriteLine(name + ": " + value);
            }
        }
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }

    public class Button : MonoBehaviour
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent : Events.UnityEvent
        {
        }
    }
}
