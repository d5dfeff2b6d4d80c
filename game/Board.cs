using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A grid of cells that blocks are put in: the main board, whose map holds the level's colours (0:
/// no cell), or the storage tray, which has no map, so all its cells count. Cell (row, col) is
/// centred at m_TopLeftPos + ((col + 0.5) * m_TileW, -(row + 0.5) * m_TileH).
/// </summary>
public class Board : MonoBehaviour
{
    private int m_Width;
    private int m_Height;
    private int[,] m_Map;
    // true where a block holds the cell.
    private bool[,] m_FillMap;
    private Vector3 m_CenterPos;
    private Vector3 m_OffsetToCenter;
    private List<GameObject> m_BoardTiles = new List<GameObject>();

    public Vector3 m_TopLeftPos;
    public float m_TileW;
    public float m_TileH;

    public int width
    {
        get { return m_Width; }
    }

    public int height
    {
        get { return m_Height; }
    }

    public int[,] map
    {
        get { return m_Map; }
    }

    public Vector3 OffsetToCenter
    {
        get { return m_OffsetToCenter; }
    }

    public void SetBoardSize(int rows, int cols, float tileSize)
    {
        m_Height = rows;
        m_Width = cols;
        m_TileW = tileSize;
        m_TileH = tileSize;
        ResetFillMap();
        CalculateTopLeftPos();
    }

    public void SetCenterPos(Vector3 p)
    {
        m_CenterPos = p;
        CalculateTopLeftPos();
    }

    private void CalculateTopLeftPos()
    {
        m_TopLeftPos = m_CenterPos - new Vector3(m_Width * m_TileW / 2, -m_Height * m_TileH / 2);
    }

    /// <summary>
    /// Takes the level's colour map, centred on the board's transform, with no block in it, and puts
    /// a board tile under each puzzle cell.
    /// </summary>
    public void InitBoard(int width, int height, int[,] board)
    {
        m_Map = board;
        SetBoardSize(height, width, Singleton<GameConfig>.Instance.m_BoardSize);
        SetCenterPos(transform.position);
        for (int i = 0; i < m_Height; ++i)
        {
            for (int j = 0; j < m_Width; ++j)
            {
                if (m_Map[i, j] > 0)
                {
                    GameObject tile = SimplePool.Spawn("BoardTile", m_TopLeftPos + new Vector3((j + 0.5f) * m_TileW, -(i + 0.5f) * m_TileH, 0), Quaternion.identity);
                    // Same scale rule as Block.Render: tile width over 1.28.
                    tile.transform.localScale = new Vector3(m_TileW / 1.28f, m_TileW / 1.28f, m_TileW / 1.28f);
                    tile.transform.SetParent(transform);
                    m_BoardTiles.Add(tile);
                }
            }
        }
    }

    public void ResetFillMap()
    {
        m_FillMap = new bool[m_Height, m_Width];
    }

    private bool IsPuzzleCell(int row, int col)
    {
        return m_Map == null || m_Map[row, col] > 0;
    }

    /// <summary>
    /// Each cell of the block must land inside the board, on a puzzle cell that no block holds.
    /// </summary>
    public bool IsFit(Block block, int row, int col)
    {
        for (int i = 0; i < block.height; ++i)
        {
            for (int j = 0; j < block.width; ++j)
            {
                if (block.map[i, j] == 0)
                {
                    continue;
                }
                int r = row + i;
                int c = col + j;
                if (r < 0 || r >= m_Height || c < 0 || c >= m_Width || !IsPuzzleCell(r, c) || m_FillMap[r, c])
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// The first position, in row order, where the block fits.
    /// </summary>
    public bool FindFirstBoardPosToFit(Block block, ref int row, ref int col)
    {
        for (int i = 0; i < m_Height; ++i)
        {
            for (int j = 0; j < m_Width; ++j)
            {
                if (IsFit(block, i, j))
                {
                    row = i;
                    col = j;
                    return true;
                }
            }
        }
        return false;
    }

    public void BlockIn(Block block, int row, int col)
    {
        SetFill(block, row, col, true);
    }

    public void BlockOut(Block block, int row, int col)
    {
        SetFill(block, row, col, false);
    }

    private void SetFill(Block block, int row, int col, bool value)
    {
        for (int i = 0; i < block.height; ++i)
        {
            for (int j = 0; j < block.width; ++j)
            {
                if (block.map[i, j] != 0)
                {
                    m_FillMap[row + i, col + j] = value;
                }
            }
        }
    }

    public bool IsBoardFulfilled()
    {
        for (int i = 0; i < m_Height; ++i)
        {
            for (int j = 0; j < m_Width; ++j)
            {
                if (IsPuzzleCell(i, j) && !m_FillMap[i, j])
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// The block is on the board and each of its cells lies on a cell of its colour.
    /// </summary>
    public bool IsBlockOnRightPosition(Block block)
    {
        if (!block.m_IsOnBoard)
        {
            return false;
        }
        for (int i = 0; i < block.height; ++i)
        {
            for (int j = 0; j < block.width; ++j)
            {
                if (block.map[i, j] != 0 && m_Map[block.m_BoardRow + i, block.m_BoardCol + j] != block.m_Color)
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// The rows up to the last one that a block holds.
    /// </summary>
    public int GetNeededHeight()
    {
        int needed = 0;
        for (int i = 0; i < m_Height; ++i)
        {
            for (int j = 0; j < m_Width; ++j)
            {
                if (m_FillMap[i, j])
                {
                    needed = i + 1;
                }
            }
        }
        return needed;
    }

    /// <summary>
    /// The columns up to the last one that a block holds.
    /// </summary>
    public int GetNeededWidth()
    {
        int needed = 0;
        for (int i = 0; i < m_Height; ++i)
        {
            for (int j = 0; j < m_Width; ++j)
            {
                if (m_FillMap[i, j] && needed < j + 1)
                {
                    needed = j + 1;
                }
            }
        }
        return needed;
    }

    /// <summary>
    /// The shift that puts the used part, from the top-left cell, at the board's centre.
    /// </summary>
    public void CalculateOffsetToCenter()
    {
        m_OffsetToCenter = new Vector3((m_Width - GetNeededWidth()) * m_TileW / 2, -(m_Height - GetNeededHeight()) * m_TileH / 2, 0);
    }

    public void Release()
    {
        for (int i = 0; i < m_BoardTiles.Count; ++i)
        {
            SimplePool.Despawn(m_BoardTiles[i]);
        }
        m_BoardTiles.Clear();
        ResetFillMap();
    }
}
