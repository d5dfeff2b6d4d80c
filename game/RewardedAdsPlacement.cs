/// <summary>
/// Lists the two rewarded ad placements, in-game and end-game.
/// </summary>
public enum RewardedAdsPlacement
{
    INGAME,
    ENDGAME
}
