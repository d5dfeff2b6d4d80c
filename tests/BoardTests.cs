/*
 * Checks Board's placement rules on a hand-built 3 by 2 grid, and where the tray lays out a
 * started level's blocks. Blocks come from the game's "Block" pool in the scene that GameTest
 * loads. The right-position checks read only the spot set by SetPosInBoard, with no BlockIn.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class BoardTests : GameTest
{
    /// <summary>
    /// A block made as the game makes one: cells given as row, column pairs.
    /// </summary>
    private static Block MakeBlock(int colour, params int[] cells)
    {
        var rows = new List<int>();
        var cols = new List<int>();
        // Numbers are read in pairs, so an odd count throws; (1, 0, 0, 0, 1) gives cells (0, 0)
        // and (0, 1).
        for (int i = 0; i < cells.Length; i += 2)
        {
            rows.Add(cells[i]);
            cols.Add(cells[i + 1]);
        }
        Block block = SimplePool.Spawn("Block", Vector3.zero, Quaternion.identity).GetComponent<Block>();
        block.InitBlock(rows, cols, colour, 1f);
        return block;
    }

    /// <summary>
    /// Two rows: 1 1 0 / 2 2 2, with a hole at the top right.
    /// </summary>
    private static Board MakeBoard()
    {
        Board board = new GameObject("TestBoard", typeof(Board)).GetComponent<Board>();
        board.InitBoard(3, 2, new int[,] { { 1, 1, 0 }, { 2, 2, 2 } });
        return board;
    }

    [Fact]
    public void BlockFitsOnlyOnFreePuzzleCellsInsideTheBoard()
    {
        Board board = MakeBoard();
        Block domino = MakeBlock(1, 0, 0, 0, 1);
        Block corner = MakeBlock(2, 0, 0, 1, 0, 1, 1);

        Assert.True(board.IsFit(domino, 0, 0));
        // Here the second cell lands on the hole at (0, 2); each of the next four calls puts a
        // cell outside rows 0–1 or columns 0–2.
        Assert.False(board.IsFit(domino, 0, 1));
        Assert.False(board.IsFit(domino, -1, 0));
        Assert.False(board.IsFit(domino, 2, 0));
        Assert.False(board.IsFit(domino, 1, -1));
        Assert.False(board.IsFit(domino, 1, 2));
        // The corner's empty cell may lie over the hole.
        Assert.True(board.IsFit(corner, 0, 1));

        // Now (1, 1) and (1, 2) are taken, which blocks both the domino at (1, 0) and the corner
        // at (0, 1).
        board.BlockIn(domino, 1, 1);
        Assert.False(board.IsFit(domino, 1, 0));
        Assert.False(board.IsFit(corner, 0, 1));
        int row = -1, col = -1;
        Assert.True(board.FindFirstBoardPosToFit(domino, ref row, ref col));
        // Row 1 has only (1, 0) free, so the pair in row 0 is the one spot left.
        Assert.Equal((0, 0), (row, col));
        board.BlockIn(domino, 0, 0);
        Assert.False(board.FindFirstBoardPosToFit(domino, ref row, ref col));
        board.BlockOut(domino, 1, 1);
        Assert.True(board.IsFit(domino, 1, 0));
    }

    [Fact]
    public void BlockIsOnItsRightPositionOnlyOnTheBoardOnCellsOfItsColour()
    {
        Board board = MakeBoard();
        Block domino = MakeBlock(1, 0, 0, 0, 1);
        Block upright = MakeBlock(1, 0, 0, 1, 0);

        Assert.False(board.IsBlockOnRightPosition(domino));
        // These two cells are colour 2, not the domino's 1.
        domino.SetPosInBoard(1, 0);
        Assert.False(board.IsBlockOnRightPosition(domino));
        domino.SetPosInBoard(0, 0);
        Assert.True(board.IsBlockOnRightPosition(domino));
        upright.SetPosInBoard(0, 1);
        Assert.False(board.IsBlockOnRightPosition(upright));
    }

    [Fact]
    public void TrayTakesTheLevelsBlocksFirstFitInIndexOrder()
    {
        // Pack 0 level 0: index 2, 1, 0. The 3's corner goes first at (0, 0), the 2's corner
        // fits into its gap at (0, 1) and the big 1 right of them at (0, 3).
        PlayPack(0, 0);
        Board tray = Game.m_StorageBoard;
        float ratio = GameConfig.Instance.m_SmallSize / GameConfig.Instance.m_BoardSize;
        var cells = new Dictionary<int, (int, int)>();
        foreach (Block block in Game.m_BlockList)
        {
            // The tray draws blocks at the smaller size, so the block's top-left offset is scaled
            // by ratio before the tray's own offsets are subtracted.
            Vector3 at = block.transform.position + block.m_TopLeftDelta * ratio - tray.m_TopLeftPos - tray.OffsetToCenter;
            // World y grows upward while rows count downward, hence the minus; dividing by tile
            // size and rounding gives the cell. Each colour must appear once, since a repeated
            // colour would overwrite its entry.
            cells[block.m_Color] = (Mathf.RoundToInt(-at.y / tray.m_TileH), Mathf.RoundToInt(at.x / tray.m_TileW));
        }
        Assert.Equal((0, 0), cells[3]);
        Assert.Equal((0, 1), cells[2]);
        Assert.Equal((0, 3), cells[1]);
    }
}
