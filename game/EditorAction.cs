/// <summary>
/// Lists the two editor actions, draw and place.
/// </summary>
public enum EditorAction
{
    DRAW,
    PLACE
}
