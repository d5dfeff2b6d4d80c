/*
 * Static helpers that turn game events into analytics calls, all forwarded to the FirebaseManager
 * singleton. The one-argument overload sends an empty parameter name and a value of 0.
 */
using UnityEngine;
using Firebase.Analytics;

public class AnalyticsManager
{
    public static void LogEvent(string eventName, string eventParameter, double eventValue)
    {
        FirebaseManager.Instance.LogAnalyticsEvent(eventName, eventParameter, eventValue);
    }

    public static void LogEvent(string eventName)
    {
        FirebaseManager.Instance.LogAnalyticsEvent(eventName, string.Empty, 0d);
    }
    
    public static void LogEvent(string eventName, Parameter[] parameters)
    {
        FirebaseManager.Instance.LogAnalyticsEvent(eventName, parameters);
    }
    
    #region Rewarded ads placements events
    public static void LogEventWatchRewardedAds(RewardedAdsPlacement placement)
    {
        string eventName = "WatchRewardedAd";
        Parameter[] parameter = new Parameter[1] {new Parameter("Placement", placement.ToString())};
        LogEvent(eventName, parameter);
    }
    #endregion

    #region Play Level events

    /// <summary>
    /// Only levels below 20 are logged, each under its own event name; pack 2, level 5 gives
    /// "Play_Pack_2_Level_5".
    /// </summary>
    public static void LogEventPlayLevel(int pack, int level)
    {
        if (level < 20)
        {
            string eventName = $"Play_Pack_{pack}_Level_{level}";
            LogEvent(eventName);
        }
    }
    
    #endregion

    #region Win Level events

    /// <summary>
    /// Wins go under one event name with pack and level as parameters, so the set of event names
    /// does not grow with the number of levels.
    /// </summary>
    public static void LogEventWinLevel(int pack, int level)
    {
        string eventName = "Win_Level";
        Parameter[] parameter = new Parameter[2] {new Parameter("Pack", pack), new Parameter("Level", level)};
        LogEvent(eventName, parameter);
    }
    
    #endregion
}
