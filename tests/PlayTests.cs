/*
 * Checks the pack screen, level loading, dragging blocks, hints, restart and moving on with Next,
 * using the live GameManager state and the text and events captured in output. Rows reads the pack
 * rows of a page, IsInside tests a world position against a board's rectangle, and AssertNear
 * compares positions in x and y only. Every block here is moved either by Drag or by calling
 * GameManager handlers, and snapping back to the tray is checked after 0.3 seconds of engine time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests : GameTest
{
    /// <summary>
    /// Returns the UIPackInfo of each child of the page's content in child order, so the index
    /// matches the order of rows on screen.
    /// </summary>
    private static UIPackInfo[] Rows(string page)
    {
        Transform content = Find(page).transform;
        return Enumerable.Range(0, content.childCount).Select(i => content.GetChild(i).GetComponent<UIPackInfo>()).ToArray();
    }

    /// <summary>
    /// m_TopLeftPos is the board's top-left corner, with x growing to the right and y falling
    /// downward, both edges included; for a top-left of (0,0), a width of 3, a height of 2 and
    /// 1-unit tiles, x must lie in 0..3 and y in -2..0.
    /// </summary>
    private static bool IsInside(Vector3 p, Board board)
    {
        Vector3 topLeft = board.m_TopLeftPos;
        return p.x >= topLeft.x && p.x <= topLeft.x + board.width * board.m_TileW
            && p.y <= topLeft.y && p.y >= topLeft.y - board.height * board.m_TileH;
    }

    /// <summary>
    /// Compares to 3 decimal places and ignores z.
    /// </summary>
    private static void AssertNear(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 3);
        Assert.Equal(expected.y, actual.y, 3);
    }

    [Fact]
    public void PackScreenShowsElevenBasicPacksAndFourLockedPremiumPacksWithPrices()
    {
        UIPackInfo[] basic = Rows("Page1Content");
        Assert.Equal(11, basic.Length);
        Assert.All(basic, row => Assert.Equal("0/300", row.m_TextProgression.text));
        Assert.All(basic, row => Assert.False(row.m_Locked.activeSelf));

        // Premium rows are priced 100 to 400 in row order and all start locked, and each button
        // shows the exact disabled sprite object.
        UIPackInfo[] premium = Rows("Page2Content");
        Assert.Equal(new[] { "100", "200", "300", "400" }, premium.Select(row => row.m_TextPrice.text));
        Assert.All(premium, row => Assert.True(row.m_Locked.activeSelf));
        Assert.All(premium, row => Assert.False(row.m_InComplete.activeSelf));
        Assert.All(premium, row => Assert.Same(row.m_PackDisabled, row.m_ButtonImage.sprite));
    }

    [Fact]
    public void ChoosingAPackLoadsItsFirstUncompletedLevelWithEveryBlockInTheTray()
    {
        // A locked premium pack opens the unlock popup over the pack screen and loads no level.
        PlayPack(1, 0);
        Assert.True(Find("Unlock").activeSelf);
        Assert.True(Find("PackageSelect").activeSelf);
        Assert.Empty(Game.m_BlockList);
        Assert.DoesNotContain("LevelText", TakeOutput());

        // With levels 0 and 1 done, pack 3 opens at the first uncompleted index, 2, which is shown
        // as Level 3.
        Profile.OnLevelComplete(0, 3, 0);
        Profile.OnLevelComplete(0, 3, 1);
        PlayPack(0, 3);
        Assert.False(Find("PackageSelect").activeSelf);
        Assert.Equal(2, Game.m_Level);
        Assert.Contains("LevelText: Level 3", TakeOutput());
        LevelInfo info = LevelInfo.GetLevelInfo(0, 3, 2);
        Assert.Equal(info.m_Width, Game.m_MainBoard.width);
        Assert.Equal(info.m_Height, Game.m_MainBoard.height);
        Assert.Equal(info.m_Index.Count, Game.m_BlockList.Count);
        Assert.Equal(0, Game.m_MainBoard.GetNeededHeight());
        // Every child cell of every block starts inside the storage board, and no block starts on
        // the main board.
        foreach (Block block in Game.m_BlockList)
        {
            Assert.False(block.m_IsOnBoard);
            for (int i = 0; i < block.transform.childCount; ++i)
            {
                Assert.True(IsInside(block.transform.GetChild(i).position, Game.m_StorageBoard));
            }
        }
    }

    [Fact]
    public void DraggedBlockSnapsOnItsPlaceAndAnyOtherDropSendsItBackToTheTray()
    {
        // Pack 0 level 0: the corners of colours 3 and 2 have the same bounding box, and the 2's
        // fits over part of the 3's place.
        PlayPack(0, 0);
        Block three = Game.m_BlockList.Find(b => b.m_Color == 3);
        Block two = Game.m_BlockList.Find(b => b.m_Color == 2);
        Vector3 start = three.transform.position;
        Vector3 place = three.hint.transform.position;

        // Dropping on the hint position snaps the block there, and a drop at (0,9,0) sends it back
        // to its start once 0.3 seconds have run.
        Drag(three, place);
        Assert.True(three.m_IsOnBoard);
        AssertNear(place, three.transform.position);

        Drag(three, new Vector3(0, 9, 0));
        EngineHost.Run(0.3f);
        Assert.False(three.m_IsOnBoard);
        AssertNear(start, three.transform.position);

        // Picking the 3 up again must not free the cells the 2 now holds, so it can't land there.
        Drag(two, place);
        Assert.True(two.m_IsOnBoard);
        Drag(three, place);
        EngineHost.Run(0.3f);
        Assert.False(three.m_IsOnBoard);
        AssertNear(start, three.transform.position);
    }

    [Fact]
    public void NextLoadsTheFollowingLevelUntilLevel80ThenShowsThePacksWithTheCup()
    {
        // Completing indices 0 to 77 makes pack 1 open at 78; the F key finishes the level and the
        // result shows within 3 seconds.
        for (int level = 0; level < 78; ++level)
        {
            Profile.OnLevelComplete(0, 1, level);
        }
        PlayPack(0, 1);
        Run("key F");
        EngineHost.Run(3);
        Assert.True(Find("Result").activeSelf);

        // Next loads index 79, shown as Level 80, with all its blocks active, and the result popup
        // is gone after a second.
        Run("call Result UIPanelResult.OnNext");
        Assert.Equal(79, Game.m_Level);
        Assert.Contains("LevelText: Level 80", TakeOutput());
        Assert.Equal(LevelInfo.GetLevelInfo(0, 1, 79).m_Index.Count, Game.m_BlockList.Count);
        Assert.All(Game.m_BlockList, block => Assert.True(block.gameObject.activeSelf));
        EngineHost.Run(1);
        Assert.False(Find("Result").activeSelf);

        Run("key F");
        EngineHost.Run(3);
        // Finishing the last level and pressing Next goes back to the packs: 78 levels marked done
        // plus the two played give 80/300, and the cup is shown.
        Run("call Result UIPanelResult.OnNext");
        Assert.True(Find("PackageSelect").activeSelf);
        Assert.False(Find("StorageBoard").activeSelf);
        Assert.Empty(Game.m_BlockList);
        string output = TakeOutput();
        Assert.Contains("TextProgression: 80/300", output);
        Assert.Contains("ShowCUP", output);
    }

    [Fact]
    public void HintShowsOneMisplacedBlockAtATimeAndRestartSendsEveryBlockBack()
    {
        PlayPack(0, 4);
        Vector3[] starts = Game.m_BlockList.Select(b => b.transform.position).ToArray();
        // The first block is put on its place so that the hint skips it.
        Block placed = Game.m_BlockList[0];
        Drag(placed, placed.hint.transform.position);

        // With n blocks and one placed, each of the n-1 OnHint calls returns true and reveals one
        // more hint, and the next call returns false because no misplaced block is left.
        for (int shown = 1; shown < Game.m_BlockList.Count; ++shown)
        {
            Assert.True((bool)Host.Call("GameManager", "GameManager.OnHint"));
            Assert.Equal(shown, Game.m_BlockList.Count(b => b.hint.gameObject.activeSelf));
        }
        Assert.False(placed.hint.gameObject.activeSelf);
        Assert.False((bool)Host.Call("GameManager", "GameManager.OnHint"));

        Run("call GameManager GameManager.OnRestart");
        EngineHost.Run(0.3f);
        Assert.Equal(0, Game.m_MainBoard.GetNeededHeight());
        for (int i = 0; i < starts.Length; ++i)
        {
            Assert.False(Game.m_BlockList[i].m_IsOnBoard);
            Assert.False(Game.m_BlockList[i].hint.gameObject.activeSelf);
            AssertNear(starts[i], Game.m_BlockList[i].transform.position);
        }
        // After restart every block is misplaced again, so OnHint succeeds once for each block.
        Assert.All(Game.m_BlockList, block => Assert.True((bool)Host.Call("GameManager", "GameManager.OnHint")));
    }
}
