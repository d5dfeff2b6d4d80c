using Firebase.Analytics;
using UnityEngine;

/// <summary>
/// Logs the game's analytics events to Firebase Analytics.
/// </summary>
public class FirebaseManager : Singleton<FirebaseManager>
{
    /// <summary>
    /// An empty parameter name logs the event alone.
    /// </summary>
    public void LogAnalyticsEvent(string eventName, string parameterName, double value)
    {
        if (string.IsNullOrEmpty(parameterName))
        {
            FirebaseAnalytics.LogEvent(eventName);
        }
        else
        {
            FirebaseAnalytics.LogEvent(eventName, parameterName, value);
        }
    }

    public void LogAnalyticsEvent(string eventName, Parameter[] parameters)
    {
        FirebaseAnalytics.LogEvent(eventName, parameters);
    }
}
