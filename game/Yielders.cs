using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shares reusable coroutine yield objects so that coroutines do not create new ones on each wait.
/// </summary>
public static class Yielders
{
    public static WaitForSeconds ExplosionStep = new WaitForSeconds(0.05f);

    public static WaitForEndOfFrame EndOfFrame
    {
        get { return _endOfFrame; }
    }
    public static WaitForFixedUpdate FixedUpdate
    {
        get { return _fixedUpdate; }
    }

    /// <summary>
    /// Creates the WaitForSeconds on the first request for a duration and returns the same object
    /// afterwards. Keys are exact floats, so values that differ even slightly get separate entries.
    /// </summary>
    public static WaitForSeconds Get(float seconds)
    {
        if (!_timeInterval.ContainsKey(seconds))
            _timeInterval.Add(seconds, new WaitForSeconds(seconds));
        return _timeInterval[seconds];
    }
    /// <summary>
    /// Starts with room for 100 durations and is never trimmed.
    /// </summary>
    private static Dictionary<float, WaitForSeconds> _timeInterval = new Dictionary<float, WaitForSeconds>(100);
    private static WaitForEndOfFrame _endOfFrame = new WaitForEndOfFrame();
    private static WaitForFixedUpdate _fixedUpdate = new WaitForFixedUpdate();
}
