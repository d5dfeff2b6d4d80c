/*
 * Builds one piece from a set of cells. InitBlock sizes a grid from row and column lists and fills
 * those cells with a color code; Render then spawns a pooled Tile for each filled cell, placed
 * from the piece's top-left corner. SetPosInBoard records the board offset so board cells map back
 * to the piece's own cells. Release returns the tiles to the pool, and Drop detaches them so each
 * moves on its own.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Block : MonoBehaviour
{
    private int m_Width;
    private int m_Height;
    /// <summary>
    /// m_Map holds a color code per cell, with 0 meaning empty. m_Tile holds the spawned Tile for
    /// each nonzero cell and stays null elsewhere, so loops over m_Tile test for null.
    /// </summary>
    private int[,] m_Map;
    private Tile[,] m_Tile;
    private float m_TileW;
    private float m_TileH;

    private Vector3 m_CenterPos;
    public Vector3 m_TopLeftPos;
    public Vector3 m_TopLeftDelta;

    public int m_Color;

    private Vector3 m_StartPosition;

    public int m_BoardRow;
    public int m_BoardCol;
    public bool m_IsOnBoard;

    public bool m_IsShadow;
    public GameObject shadow;
    public Block hint;
    public bool m_Hinted;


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

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Shadow pieces are drawn at half alpha and ordinary ones fully opaque. Alpha is set in both
    /// branches, so a tile's earlier alpha never carries over. Tiles are parented to the piece so
    /// they move with it.
    /// </summary>
    public void Render()
    {
        for (var i = 0; i < m_Height; i++)
        {
            for (var j = 0; j < m_Width; j++)
            {
                if (m_Map[i, j] != 0)
                {
                    var t = SimplePool.Spawn("Tile", Vector3.zero, Quaternion.identity);
                    t.transform.position = GetTilePositionFromBoardPosition(i, j);
                    t.transform.localScale = new Vector3(m_TileW / 1.28f, m_TileW / 1.28f, m_TileW / 1.28f);
                    t.transform.SetParent(transform);
                    t.GetComponent<Tile>().SetTileInfo(this, i, j);
                    t.GetComponent<Tile>().SetColor(m_Map[i, j]);
                    m_Tile[i, j] = t.GetComponent<Tile>();
                    if (m_IsShadow)
                    {
                        var tmpColor = t.GetComponent<SpriteRenderer>().color;
                        tmpColor.a = 0.5f;
                        t.GetComponent<SpriteRenderer>().color = tmpColor;
                    }
                    else
                    {
                        var tmpColor = t.GetComponent<SpriteRenderer>().color;
                        tmpColor.a = 1;
                        t.GetComponent<SpriteRenderer>().color = tmpColor;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Row x grows downward and column y to the right, and each tile is centered half a tile in
    /// from the corner. With a 1-unit tile and top-left (-1, 2), cell (1, 1) lands at (0.5, 0.5).
    /// </summary>
    private Vector3 GetTilePositionFromBoardPosition(int x, int y)
    {
        return m_TopLeftPos + new Vector3(m_TileW / 2 + y * m_TileW, -(m_TileH / 2 + x * m_TileH), 0);
    }

    //from world to board position
    private bool GetBoardPositionByWorldPosition(Vector3 p, ref int x, ref int y)
    {
        var ret = false;
        x = Mathf.RoundToInt((m_TopLeftPos.y - p.y) / m_TileH);
        if (x >= 0 && x < m_Height)
        {
        }

        return ret;
    }

    /// <summary>
    /// Adds the offset saved by CalculateTopLeftPos to the current transform position, so the
    /// result follows the piece after it is moved or tweened.
    /// </summary>
    public Vector3 GetTopLeftPos()
    {
        return transform.position + m_TopLeftDelta;
    }

    /// <summary>
    /// The corner lies half the width left of the center and the full height above it. Width 2,
    /// height 2, tile size 1 and center (0, 0) give (-1, 2).
    /// </summary>
    private void CalculateTopLeftPos()
    {
        m_TopLeftPos = m_CenterPos -
                       new Vector3(m_Width * m_TileW / 2, -m_Height * m_TileH);
        m_TopLeftDelta = m_TopLeftPos - transform.position;
    }

    /// <summary>
    /// Returns the smallest x-y distance from p to any tile's center, ignoring z. With no tiles
    /// left, for example after Release, it returns 1000.
    /// </summary>
    public float DistanceToPoint(Vector3 p)
    {
        var ans = 1000f;

        for (var i = 0; i < m_Height; i++)
        {
            for (var j = 0; j < m_Width; j++)
                if (m_Tile[i, j] != null)
                {
                    float dis = Vector2.Distance(new Vector2(m_Tile[i, j].transform.position.x,
                        m_Tile[i, j].transform.position.y), new Vector2(p.x, p.y));
                    if (ans > dis)
                    {
                        ans = dis;
                    }
                }
        }

        return ans;
    }

    /// <summary>
    /// li and lj are parallel lists of row and column indices, and each grid dimension is its
    /// largest index plus one. For li = {0, 1, 1} and lj = {0, 0, 1}, the grid is 2 by 2 with cell
    /// (0, 1) left empty.
    /// </summary>
    public void InitBlock(List<int> li, List<int> lj, int color, float tilesize, bool isShadow = false)
    {
        m_Height = 0;
        m_Width = 0;
        for (var i = 0; i < li.Count; i++)
        {
            if (m_Height < li[i])
            {
                m_Height = li[i];
            }

            if (m_Width < lj[i])
            {
                m_Width = lj[i];
            }
        }

        m_Height++;
        m_Width++;
        m_Map = new int[m_Height, m_Width];
        m_Tile = new Tile[m_Height, m_Width];
        for (var i = 0; i < m_Height; i++)
        {
            for (var j = 0; j < m_Width; j++)
            {
                m_Map[i, j] = 0;
            }
        }

        for (var i = 0; i < li.Count; i++)
        {
            m_Map[li[i], lj[i]] = color;
        }

        m_TileW = tilesize;
        m_TileH = tilesize;
        m_IsShadow = isShadow;
        m_CenterPos = transform.position;
        m_Color = color;
        CalculateTopLeftPos();
        Render();
    }

    public void SetCenterPos(Vector3 p)
    {
        m_CenterPos = p;
        CalculateTopLeftPos();
    }

    public void SetTileColor(int row, int col, int color)
    {
        m_Map[row, col] = color;
        m_Tile[row, col].SetColor(color);
    }

    public void SetStartPosition(Vector3 p)
    {
        m_StartPosition = p;
    }

    public void SendToStartPos()
    {
        LeanTween.move(gameObject, m_StartPosition, .2f).setEase(LeanTweenType.easeInOutQuad);
        LeanTween.scale(gameObject,
            new Vector3(GameConfig.Instance.m_SmallSize / GameConfig.Instance.m_BoardSize,
                GameConfig.Instance.m_SmallSize / GameConfig.Instance.m_BoardSize,
                GameConfig.Instance.m_SmallSize / GameConfig.Instance.m_BoardSize),
            0.2f).setEase(LeanTweenType.easeInOutQuad);
    }

    public void SetPosInBoard(int row, int col)
    {
        m_IsOnBoard = true;
        m_BoardRow = row;
        m_BoardCol = col;
    }

    /// <summary>
    /// Unparenting first lets each tile move on its own, leaving the piece object behind. Unlike
    /// Release, m_Tile keeps the references.
    /// </summary>
    public void Drop()
    {
        for (var i = 0; i < m_Height; i++)
        {
            for (var j = 0; j < m_Width; j++)
            {
                if (m_Tile[i, j] != null)
                {
                    m_Tile[i, j].transform.SetParent(null);
                    m_Tile[i, j].Drop();
                }
            }
        }
    }

    /// <summary>
    /// Each tile is unparented and stopped before it goes back to the pool. Its slot is then set to
    /// null so later loops skip it.
    /// </summary>
    public void Release()
    {
        for (var i = 0; i < m_Height; i++)
        {
            for (var j = 0; j < m_Width; j++)
            {
                if (m_Tile[i, j] != null)
                {
                    m_Tile[i, j].transform.SetParent(null);
                    m_Tile[i, j].StopMove();
                    SimplePool.Despawn(m_Tile[i, j].gameObject);
                    m_Tile[i, j] = null;
                }
            }
        }
    }

    /// <summary>
    /// Jumps to double scale and shrinks back to normal over 0.5 s, then starts blinking from the
    /// tween's completion callback.
    /// </summary>
    public void DoHint()
    {
        transform.localScale = new Vector3(2f, 2f, 2f);
        LeanTween.scale(gameObject, Vector3.one, 0.5f).setEase(LeanTweenType.easeInExpo).setOnComplete(Blink);
    }

    Coroutine coBlinking;

    public void Blink()
    {
        coBlinking = StartCoroutine(coBlink());
    }

    /// <summary>
    /// Runs every frame without end. It sets each filled cell's alpha to 0.6 plus 0.2 times a sine
    /// of the time, so the alpha swings between 0.4 and 0.8.
    /// </summary>
    IEnumerator coBlink()
    {
        while (true)
        {
            for (int i = 0; i < m_Height; i++)
            {
                for (int j = 0; j < m_Width; j++)
                {
                    if (m_Map[i, j] != 0)
                    {
                        var tmpColor = m_Tile[i, j].GetComponent<SpriteRenderer>().color;
                        tmpColor.a = 0.6f + 0.2f * Mathf.Sin(Time.time * 10f);
                        m_Tile[i, j].GetComponent<SpriteRenderer>().color = tmpColor;
                    }
                }
            }

            yield return null;
        }
    }

    public void ShowOutline(bool value)
    {
        for (int i = 0; i < m_Height; i++)
        {
            for (int j = 0; j < m_Width; j++)
            {
                if (m_Tile[i, j] != null)
                    m_Tile[i, j].ShowOutline(value);
            }
        }
    }

    public void Glow()
    {
        for (int i = 0; i < m_Height; i++)
        {
            for (int j = 0; j < m_Width; j++)
            {
                if (m_Tile[i, j] != null)
                    m_Tile[i, j].Glow();
            }
        }
    }

    /// <summary>
    /// Glow from board
    /// </summary>
    /// <returns>True if contains</returns>
    public bool Glow(int row, int col)
    {
        // Board coordinates become piece coordinates by subtracting the offset from SetPosInBoard.
        // A piece at (3, 4) and board cell (4, 5) give local (1, 1), which glows only if it is in
        // range and holds a tile.
        int distanceI = row - m_BoardRow;
        int distanceJ = col - m_BoardCol;
        if (0 <= distanceI && distanceI < m_Height && 0 <= distanceJ && distanceJ < m_Width)
        {
            if (m_Tile[distanceI, distanceJ] != null)
            {
                m_Tile[distanceI, distanceJ].Glow();
                return true;
            }
        }

        return false;
    }
}
