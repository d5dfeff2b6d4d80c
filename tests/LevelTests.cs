/*
 * Plays basic pack 2 at level 0 to completion, checking that the board counts as fulfilled only
 * after the last block and that the result popup appears later than 0.5 seconds but by 3 seconds.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
    [Fact]
    public void FinishingALevelShowsTheResultAndCountsIt()
    {
        PlayPack(0, 2);
        PlaceBlocks(allButLast: true);
        Assert.False(Game.m_MainBoard.IsBoardFulfilled());
        PlaceBlocks();
        Assert.True(Game.m_MainBoard.IsBoardFulfilled());

        EngineHost.Run(0.5f);
        Assert.False(Find("Result").activeSelf);
        EngineHost.Run(2.5f);
        Assert.True(Find("Result").activeSelf);
        // One completed level in that pack also earns one star.
        Assert.Equal(1, Profile.GetCompletedLevels(0, 2));
        Assert.Equal(1, Profile.GetStar());
        string output = TakeOutput();
        Assert.Contains("TextStar: 1", output);
        Assert.Contains("Analytics: Win_Level Pack=2 Level=0", output);
    }
}
