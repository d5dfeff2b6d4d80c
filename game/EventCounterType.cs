/// <summary>
/// Lists the two kinds of event counter, time and frame.
/// </summary>
public enum EventCounterType
{
    TIME,
    FRAME
}
