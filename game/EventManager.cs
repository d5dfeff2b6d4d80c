/*
 * Keeps one UnityEvent per name in a static dictionary that lasts for the whole run:
 * StartListening creates the event the first time a name is used and adds the action, and
 * TriggerEvent invokes every action added under that name.
 */
using System.Collections.Generic;
using UnityEngine.Events;

/// <summary>
/// Named events: TriggerEvent calls every action listening to that name.
/// </summary>
public static class EventManager
{
    private static Dictionary<string, UnityEvent> m_Events = new Dictionary<string, UnityEvent>();

    public static void StartListening(string eventName, UnityAction listener)
    {
        UnityEvent thisEvent;
        // Creates the event on the first listen for this name.
        if (!m_Events.TryGetValue(eventName, out thisEvent))
        {
            thisEvent = new UnityEvent();
            m_Events.Add(eventName, thisEvent);
        }
        thisEvent.AddListener(listener);
    }

    public static void TriggerEvent(string eventName)
    {
        UnityEvent thisEvent;
        // A name that nobody has listened to is ignored; it is not an error.
        if (m_Events.TryGetValue(eventName, out thisEvent))
        {
            thisEvent.Invoke();
        }
    }
}
