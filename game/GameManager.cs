/*
 * Runs one level of the block puzzle. It loads level data, cuts the main board's colour map into
 * pooled blocks and packs them into the storage tray. It then lets the player drag blocks onto the
 * main board with snapping, and plays the completion sequence. Each block owns a shadow, shown at
 * the snap spot while dragging, and a hint placed at its solved spot. m_ShadowBlockList is filled
 * in step with m_BlockList, and the two are read by the same index. Start must run before a level
 * loads, since board sizing uses m_HalfWidth, and ReleaseLevel must run between levels so both
 * lists start empty.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class GameManager : Singleton<GameManager>
{


    //Prefabs for instantiate a block
    public GameObject m_TilePrefab;
    public GameObject m_BlockPrefab;
    public GameObject m_HinderPrefab;
    public GameObject m_BoardTilePrefab;
    public GameObject m_RewardPrefab;
    /// <summary>
    /// The board the blocks must fill; m_StorageBoard is the tray holding the blocks not yet
    /// placed.
    /// </summary>
    public Board m_MainBoard;

    public Board m_StorageBoard;

    /// <summary>
    /// Indices of the current level; m_Level is 0-based and is shown to the player plus one.
    /// </summary>
    public int m_Group;
    public int m_Pack;
    public int m_Level;
    LevelInfo m_LevelInfo;

    /// <summary>
    /// True from a press that picks a block until the button is released; meanwhile m_SelectedBlock
    /// is the block being dragged.
    /// </summary>
    bool m_IsMoving;
    GameObject m_SelectedBlock;

    public List<Block> m_BlockList;
    public List<Block> m_ShadowBlockList;
    
    public List<Block> m_HinderList;

    public Text m_LevelText;
    public Transform m_AnchorTop;
    public Transform m_AnchorMid;
    public Transform m_AnchorBottom;

    public bool newLevel;

    /// <summary>
    /// Half the usable screen width in world units, set in Start and used by every size calculation
    /// below.
    /// </summary>
    private float m_HalfWidth;
    void Start()
    {
        //preload pool
        SimplePool.Preload(m_TilePrefab, 100 ,"Tile");
        SimplePool.Preload(m_BlockPrefab, 20, "Block");
        SimplePool.Preload(m_BoardTilePrefab, 50, "BoardTile");
        SimplePool.Preload(m_HinderPrefab, 5, "Hinder");
        SimplePool.Preload(m_RewardPrefab, 5, "Reward");
        //hard code init storage
        m_StorageBoard.SetBoardSize(10, 26, 0.75f);
        // Offsets the tray centre upward from its transform position by half its total height
        // (rows times m_TileH).
        m_StorageBoard.SetCenterPos(m_StorageBoard.transform.position + new Vector3(0, m_StorageBoard.height * m_StorageBoard.m_TileH / 2));

        float baseDistance = 9.6f;
        // Example: a 1080 by 1920 screen gives 9.6 × 0.5625 = 5.4.
        m_HalfWidth = baseDistance * Screen.width / Screen.height;

        float desiredBoardSize = (m_HalfWidth * 2 - 0.5f)/ 7;
        // With that width, (10.8 − 0.5) / 7 ≈ 1.47, which is clamped to 1.3; CalculateBoardSize
        // replaces this value once a level loads.
        Singleton<GameConfig>.Instance.m_BoardSize = desiredBoardSize > 1.3f ? 1.3f : desiredBoardSize;
    }


    void Update()
    {
        // Presses over a UI element are ignored, so a button tap doesn't also pick a block.
        if (Input.GetMouseButtonDown(0) && !EventSystem.current.IsPointerOverGameObject())
        {
            Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            // The nearest block wins. With no blocks, minDist stays 1000, fails the 2-unit test,
            // and the minIndex of -1 is never used.
            float minDist = 1000;
            int minIndex = -1;
            for (int i = 0; i < m_BlockList.Count; ++i)
            {
                if (minDist > m_BlockList[i].DistanceToPoint(touchPos))
                {
                    minDist = m_BlockList[i].DistanceToPoint(touchPos);
                    minIndex = i;
                }
            }
            if (minDist < 2f)
            {
                SoundManager.Instance.PlayButtonClick();
                m_IsMoving = true;

                //selected block
                m_SelectedBlock = m_BlockList[minIndex].gameObject;
                // Restores full board scale, since tray blocks are shrunk by m_SmallSize /
                // m_BoardSize; z of -1 draws the block in front.
                m_SelectedBlock.transform.localScale = new Vector3(1, 1, 1);
                Vector3 pos = m_SelectedBlock.transform.position;
                m_SelectedBlock.transform.position = new Vector3(pos.x, pos.y, -1);

                // A block lifted off the board frees its cells, so IsFit can count them again,
                // including for this block's own drop.
                if (m_BlockList[minIndex].m_IsOnBoard )
                {
                    m_MainBoard.BlockOut(m_BlockList[minIndex], m_BlockList[minIndex].m_BoardRow, m_BlockList[minIndex].m_BoardCol);
                }
                m_BlockList[minIndex].ShowOutline(true);
            }
        }

        if (m_IsMoving)
        {
            Vector3 worldMousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            worldMousePos.z = -1;
            // The block follows the pointer one unit higher, and the shadow is refreshed every
            // frame.
            m_SelectedBlock.transform.position = worldMousePos + new Vector3(0, 1, 0);
            UpdateSnap();
        }

        if (Input.GetMouseButtonUp(0) && m_IsMoving)
        {
            m_SelectedBlock.GetComponent<Block>().ShowOutline(false);
            m_IsMoving = false;
            // Outline and moving flag are cleared before the drop, which either snaps the block or
            // sends it back to the tray.
            TrySnapToMainBoard(m_SelectedBlock);
            m_SelectedBlock = null;
        }



        // Pressing F runs the completion sequence at once, whether or not the board is full.
        if (Input.GetKeyDown(KeyCode.F))
        {
            StartCoroutine(OnLevelCompleted());
        }
    }

    public void PrepareToPlay()
    {
        m_StorageBoard.gameObject.SetActive(true);
    }

    /// <summary>
    /// Hides the tray and frees every level object; UIManager calls this when leaving to pack
    /// select.
    /// </summary>
    public void ClearToBack()
    {
        m_StorageBoard.gameObject.SetActive(false);
        ReleaseLevel();

    }

    /*
     * Load a new level
     * Group: group index
     * Pack: pack index in a group
     * Level: level index in a pack
     */
    public void LoadLevel(int group, int pack, int level)
    {
        // The label is 1-based while level indices are 0-based.
        m_LevelText.text = "Level " +(level+1);
        m_Group = group;
        m_Pack = pack;
        m_Level = level;
        // A fresh list; the previous level's blocks must already have been released through
        // ReleaseLevel.
        m_BlockList = new List<Block>();
        m_LevelInfo = LevelInfo.GetLevelInfo(group, pack, level);
        // Board size is set before InitBoard and SpawnBlock, which build tiles and blocks at that
        // size.
        CalculateBoardSize();
        m_MainBoard.InitBoard(m_LevelInfo.m_Width, m_LevelInfo.m_Height, m_LevelInfo.m_Board);
        m_StorageBoard.gameObject.SetActive(true);
        SpawnBlock();

        // Analytics are logged only for group 0, which UIManager maps to the basic packs.
        if (group == 0)
        {
            AnalyticsManager.LogEventPlayLevel(pack, level);
        }
    }

    public void LoadNextLevel()
    {
        // Every pack has 300 levels, so passing the last one moves to level 0 of the next pack in
        // the same group; e.g. pack 2 level 299 goes to pack 3 level 0.
        m_Level++;
        if (m_Level >= 300)
        {
            m_Level = 0;
            m_Pack++;
        }
        m_LevelText.text = "Level " + (m_Level + 1);
        m_BlockList = new List<Block>();
        m_LevelInfo = LevelInfo.GetLevelInfo(m_Group, m_Pack, m_Level);
        CalculateBoardSize();
        m_MainBoard.InitBoard(m_LevelInfo.m_Width, m_LevelInfo.m_Height, m_LevelInfo.m_Board);
        m_StorageBoard.gameObject.SetActive(true);
        SpawnBlock();

        if (m_Group == 0)
        {
            AnalyticsManager.LogEventPlayLevel(m_Pack, m_Level);
        }
    }

    /// <summary>
    /// Fits the main board's tile size to the level: first by screen width, capped at 1, then by
    /// the space between the top and middle anchors.
    /// </summary>
    public void CalculateBoardSize()
    {
        int width = m_LevelInfo.m_Width;
        int height = m_LevelInfo.m_Height;

        // Example: m_HalfWidth 5.4 and width 8 give (10.8 − 1.5) / 8 ≈ 1.16, capped to 1; with
        // anchors 7 apart and height 8, the height limit (7 − 1) / 8 = 0.75 wins.
        float desiredBoardSize = (m_HalfWidth*2 - 1.5f) / width;
        float maxBoardHeight = (m_AnchorTop.position.y - m_AnchorMid.position.y - 1) / height;

        desiredBoardSize = desiredBoardSize > 1 ? 1 : desiredBoardSize;
        desiredBoardSize = desiredBoardSize > maxBoardHeight ? maxBoardHeight : desiredBoardSize;
        Singleton<GameConfig>.Instance.m_BoardSize = desiredBoardSize;
    }


    /// <summary>
    /// Cuts the main board's colour map into one block per connected same-colour region, then packs
    /// the blocks into the tray, sizing the tray so everything fits.
    /// </summary>
    public void SpawnBlock()
    {


        //Init map fill
        int width = m_MainBoard.width;
        int height = m_MainBoard.height;

        // boardMap marks cells not yet taken by a region; fillMap holds each cell's colour value,
        // and values of 0 or less are skipped.
        bool[,] boardMap = new bool[height, width];
        int[,] fillMap = new int[height, width];

        for (int i = 0; i < height; ++i)
        {
            for (int j = 0; j < width; ++j)
            {
                fillMap[i, j] = m_MainBoard.map[i, j];
                boardMap[i, j] = true;
            }
        }


        // Offsets to the four side neighbours (left, right, up, down), so diagonal cells never
        // join a region.
        List<int> rowModelList = new List<int>();
        List<int> colModelList = new List<int>();

        rowModelList.Add(0);
        colModelList.Add(-1);

        rowModelList.Add(0);
        colModelList.Add(+1);

        rowModelList.Add(-1);
        colModelList.Add(0);

        rowModelList.Add(+1);
        colModelList.Add(0);

        for (int row = 0; row < height; ++row)
        {
            for (int col = 0; col < width; ++col)
            {
                int color;
                List<int> rowList;
                List<int> colList;
                // A coloured, unclaimed cell starts a new region, grown by breadth-first search.
                if (fillMap[row, col] > 0 && boardMap[row, col])
                {
                    color = fillMap[row, col];
                    rowList = new List<int>();
                    rowList.Add(row);

                    colList = new List<int>();
                    colList.Add(col);

                    boardMap[row, col] = false;

                    // rowList and colList act as the queue. checkedPoint is the next cell to
                    // expand and lastPoint is the index of the last queued cell, so the loop ends
                    // once every queued cell has been expanded.
                    int checkedPoint = 0;
                    int lastPoint = 0;
                    while (checkedPoint <= lastPoint)
                    {
                        int x = rowList[checkedPoint];
                        int y = colList[checkedPoint];
                        checkedPoint++;

                        for (int i = 0; i < rowModelList.Count; ++i)
                        {
                            int nextX = x + rowModelList[i];
                            int nextY = y + colModelList[i];
                            if (0 <= nextX && nextX < height
                            && 0 <= nextY && nextY < width
                            && fillMap[nextX, nextY] == color
                            && boardMap[nextX, nextY])
                            {
                                rowList.Add(nextX);
                                colList.Add(nextY);
                                // A cell is marked when it is queued, so one reached from two
                                // neighbours is added only once.
                                boardMap[nextX, nextY] = false;

                                lastPoint += 1;
                            }
                        }

                    }

                    // Shifts cells so the region's top-left bounding corner is (0,0); e.g. cells
                    // (2,3), (3,3), (3,4) become (0,0), (1,0), (1,1). minX and minY keep the
                    // solved spot.
                    int minX = rowList[0];
                    int minY = colList[0];

                    for (int i = 1; i < rowList.Count; ++i)
                    {
                        if (minX > rowList[i])
                        {
                            minX = rowList[i];
                        }
                        if (minY > colList[i])
                        {
                            minY = colList[i];
                        }
                    }

                    for (int i = 0; i < rowList.Count; ++i)
                    {
                        rowList[i] -= minX;
                        colList[i] -= minY;
                    }



                    GameObject instance;

                    //init main block
                    instance = SimplePool.Spawn("Block", Vector3.zero, Quaternion.identity);
                    // Scale is 1 during InitBlock so the block is built at board tile size, then
                    // shrunk to tray scale.
                    instance.transform.localScale = Vector3.one;
                    instance.GetComponent<Block>().InitBlock(rowList, colList, color, Singleton<GameConfig>.Instance.m_BoardSize, false);
                    Block newBlock = instance.GetComponent<Block>();
                    instance.transform.localScale = new Vector3(Singleton<GameConfig>.Instance.m_SmallSize / Singleton<GameConfig>.Instance.m_BoardSize
                                                    , Singleton<GameConfig>.Instance.m_SmallSize / Singleton<GameConfig>.Instance.m_BoardSize
                                                    , Singleton<GameConfig>.Instance.m_SmallSize / Singleton<GameConfig>.Instance.m_BoardSize);
                    m_BlockList.Add(newBlock);

                    //init shadow for main block
                    instance = SimplePool.Spawn("Block", Vector3.zero, Quaternion.identity);
                    instance.transform.localScale = Vector3.one;
                    // The shadow is built the same way but with the last flag true; it stays
                    // hidden until UpdateSnap finds a fitting spot.
                    instance.GetComponent<Block>().InitBlock(rowList, colList, color, Singleton<GameConfig>.Instance.m_BoardSize, true);
                    newBlock = instance.GetComponent<Block>();
                    m_ShadowBlockList.Add(newBlock);
                    m_BlockList[m_BlockList.Count - 1].shadow = instance;
                    instance.SetActive(false);

                    //hint shadow
                    instance = SimplePool.Spawn("Block", Vector3.zero, Quaternion.identity);
                    instance.transform.localScale = Vector3.one;
                    instance.GetComponent<Block>().InitBlock(rowList, colList, color, Singleton<GameConfig>.Instance.m_BoardSize,true);

                    m_BlockList[m_BlockList.Count - 1].hint = instance.GetComponent<Block>();
                    // The hint sits where the region lay on the level's board, at (minX, minY), so
                    // it marks the solved place.
                    instance.transform.position = m_MainBoard.m_TopLeftPos +
                                    new Vector3(minY * m_MainBoard.m_TileW, -minX * m_MainBoard.m_TileH, 0)
                                    - instance.GetComponent<Block>().m_TopLeftDelta;

                    instance.SetActive(false);
                }
            }
        }



        //Init storage with normal scale
        m_StorageBoard.SetBoardSize(15, Singleton<GameConfig>.Instance.m_StorageMaxWidth[m_Pack], 0.75f);
        // First pass: packs the blocks at 0.75 tile size only to learn how many rows and columns
        // they need.
        m_StorageBoard.ResetFillMap();
        // Blocks are placed in the order of m_Index, whose entries equal a block's colour value
        // minus one.
        for (int i = 0; i < m_LevelInfo.m_Index.Count; ++i)
        {
            for (int j = 0; j < m_BlockList.Count; ++j)
            {
                if (m_LevelInfo.m_Index[i] + 1 == m_BlockList[j].m_Color)
                {
                    int posX = 0;
                    int posY = 0;
                    // FindFirstBoardPosToFit fills posX and posY with the first free spot; a block
                    // that fits nowhere is only logged.
                    if (m_StorageBoard.FindFirstBoardPosToFit(m_BlockList[j], ref posX, ref posY))
                    {
                        m_StorageBoard.BlockIn(m_BlockList[j], posX, posY);
                    }
                    else
                    {
                        Debug.LogError("Cannot find position for block");
                    }
                }
            }
        }

        int needHeight = m_StorageBoard.GetNeededHeight();
        int needWidth = m_StorageBoard.GetNeededWidth();
        
        // Aims for the blocks to take about 3.6 units of height. E.g. needHeight 4 gives 3.6 / 4 /
        // 0.866 ≈ 1.04; the width limit for 12 columns, (10.8 − 1) / 12 ≈ 0.82, is lower, and the
        // 0.75 cap leaves 0.75.
        float desiredBoardSize = 3.6f / needHeight / Mathf.Sqrt(0.75f); // small board size will increase *sqrt(smallsize)
        float maxBoardWidth = (m_HalfWidth * 2 - 1.0f) / needWidth;
        desiredBoardSize = desiredBoardSize > maxBoardWidth ? maxBoardWidth : desiredBoardSize;
        desiredBoardSize = desiredBoardSize > 0.75f ? 0.75f : desiredBoardSize;
        Singleton<GameConfig>.Instance.m_SmallSize = desiredBoardSize;
        m_StorageBoard.SetBoardSize(15, Singleton<GameConfig>.Instance.m_StorageMaxWidth[m_Pack], Singleton<GameConfig>.Instance.m_SmallSize);
        m_StorageBoard.SetCenterPos(m_StorageBoard.transform.position);
        // put block in storage board
        m_StorageBoard.ResetFillMap();
        for (int i = 0; i < m_LevelInfo.m_Index.Count; ++i)
        {
            for (int j = 0; j < m_BlockList.Count; ++j)
            {
                if (m_LevelInfo.m_Index[i] + 1 == m_BlockList[j].m_Color)
                {
                    int posX = 0;
                    int posY = 0;
                    if (m_StorageBoard.FindFirstBoardPosToFit(m_BlockList[j], ref posX, ref posY))
                    {
                        m_StorageBoard.BlockIn(m_BlockList[j], posX, posY);



                        // m_TopLeftDelta is measured at board scale, so it is shrunk by the same
                        // ratio as the block.
                        m_BlockList[j].transform.position = m_StorageBoard.m_TopLeftPos +
                                                new Vector3(posY * m_StorageBoard.m_TileW, -posX * m_StorageBoard.m_TileH, 0)
                                                - m_BlockList[j].m_TopLeftDelta * (Singleton<GameConfig>.Instance.m_SmallSize / Singleton<GameConfig>.Instance.m_BoardSize);

                        // The start position is where SendToStartPos returns the block; it is set
                        // again after centring.
                        m_BlockList[j].SetStartPosition(m_BlockList[j].transform.position);
                        m_BlockList[j].transform.localScale = new Vector3(Singleton<GameConfig>.Instance.m_SmallSize / Singleton<GameConfig>.Instance.m_BoardSize
                                                                , Singleton<GameConfig>.Instance.m_SmallSize / Singleton<GameConfig>.Instance.m_BoardSize
                                                                , Singleton<GameConfig>.Instance.m_SmallSize / Singleton<GameConfig>.Instance.m_BoardSize);
                        m_BlockList[j].ShowOutline(false);
                        
                    }
                    else
                    {
                        Debug.LogError("Cannot find position for block");
                    }
                }
            }
        }


        // Caculate offset to make map in center
        m_StorageBoard.CalculateOffsetToCenter();

        // shift all block for offset
        for (int i = 0; i < m_BlockList.Count; ++i)
        {
            // Every block moves by the same offset, so the packed group is centred in the tray.
            m_BlockList[i].transform.position += m_StorageBoard.OffsetToCenter;
            m_BlockList[i].SetStartPosition(m_BlockList[i].transform.position);
        }
    }

    
    /// <summary>
    /// Shows the shadow at the cell the dragged block would snap to, or hides it when the block
    /// doesn't fit there.
    /// </summary>
    public void UpdateSnap()
    {
        Block block = m_SelectedBlock.GetComponent<Block>();
        // Rows grow downward while world y grows upward, hence the sign flip; e.g. board top-left
        // y 3.0, block top-left y 0.9 and m_TileH 1 give row round(2.1) = 2.
        int row = Mathf.RoundToInt((-block.GetTopLeftPos().y + m_MainBoard.m_TopLeftPos.y) / m_MainBoard.m_TileH);
        int col = Mathf.RoundToInt((block.GetTopLeftPos().x - m_MainBoard.m_TopLeftPos.x) / m_MainBoard.m_TileW);

        if (m_MainBoard.IsFit(block, row, col))
        {
            block.shadow.SetActive(true);
            block.shadow.transform.position = m_MainBoard.m_TopLeftPos +
                                                new Vector3(col * m_MainBoard.m_TileW, -row * m_MainBoard.m_TileH, 0)
                                                - block.m_TopLeftDelta;
        }
        else
        {
            block.shadow.SetActive(false);

        }
    }

    /// <summary>
    /// Drops a block: it snaps and is registered on the board when it fits, or otherwise returns to
    /// its tray position.
    /// </summary>
    public void TrySnapToMainBoard(GameObject go)
    {
        Block block = go.GetComponent<Block>();
        int row = Mathf.RoundToInt((-block.GetTopLeftPos().y + m_MainBoard.m_TopLeftPos.y) / m_MainBoard.m_TileH);
        int col = Mathf.RoundToInt((block.GetTopLeftPos().x - m_MainBoard.m_TopLeftPos.x) / m_MainBoard.m_TileW);

        if (m_MainBoard.IsFit(block, row, col))
        {
            //snap block

            block.transform.position = m_MainBoard.m_TopLeftPos +
                                            new Vector3(col * m_MainBoard.m_TileW, -row * m_MainBoard.m_TileH, 0)
                                            - block.m_TopLeftDelta;

            // BlockIn fills the cells before IsBoardFulfilled checks them, so placing the last
            // block completes the board.
            m_MainBoard.BlockIn(block, row, col);
            block.SetPosInBoard(row, col);
            if (m_MainBoard.IsBoardFulfilled())
            {
                SoundManager.Instance.PlayBoardFulfilled();
                StartCoroutine(OnLevelCompleted());

            }
            block.shadow.SetActive(false);
            SoundManager.Instance.PlaySnapOnBoard();
        }
        else
        {
            block.shadow.SetActive(false);
            // Back to the tray, so a block picked up from the board no longer counts as on it.
            block.m_IsOnBoard = false;
            //release block
            block.SendToStartPos();
            SoundManager.Instance.PlayReleaseBlock();
        }
    }

    IEnumerator OnLevelCompleted()
    {
        // newLevel is true when this level was not cleared before; e.g. 5 completed levels and
        // m_Level 5 means a first clear.
        if (Singleton<PlayerProfile>.Instance.GetCompletedLevels(m_Group, m_Pack) <= m_Level)
        {
            newLevel = true;
        }
        else
        {
            newLevel = false;
        }

        // A diagonal sweep. Each step lights cells whose column minus row is k or k + 1, for k
        // from -11 to 19 in steps of 2, which covers column offsets -11 to 20.
        for (int k = -11; k < 20; k += 2)
        {
            bool foundBlock = false;
            for (int i = 0; i < m_MainBoard.height; ++i)
            {
                for (int j = 0; j < m_BlockList.Count; ++j)
                {
                    if (m_BlockList[j].Glow(i, k + i))
                    {
                        foundBlock = true;
                    }
                    if (m_BlockList[j].Glow(i, k + i + 1))
                    {
                        foundBlock = true;
                    }
                }
            }
            // The pause happens only when a step lit something, so empty diagonals pass without
            // delay.
            if (foundBlock)
            {
                yield return Yielders.Get(0.05f);
            }
        }
        

        yield return Yielders.Get(0.3f);
        for (int i = 0; i < m_BlockList.Count; ++i)
        {
            m_BlockList[i].hint.gameObject.SetActive(false);
            m_BlockList[i].Drop();
        }

        // The result popup appears 1 second after the drop, while progress and analytics below are
        // recorded at once.
        StartCoroutine(DoAfterSeconds(1f, delegate
        {
            Singleton<UIManager>.Instance.ShowResult();
        }));

        Singleton<PlayerProfile>.Instance.OnLevelComplete(m_Group, m_Pack, m_Level);

        if (m_Group == 0)
        {
            AnalyticsManager.LogEventWinLevel(m_Pack, m_Level);
        }
    }
    /// <summary>
    /// Waits secs, then runs action once.
    /// </summary>
    IEnumerator DoAfterSeconds(float secs, System.Action action)
    {
        yield return Yielders.Get(secs);
        action();
    }
    /*
     * Release all objects when change level
     */
    public void ReleaseLevel()
    {
        // Relies on m_ShadowBlockList matching m_BlockList index for index.
        for (int i = 0; i < m_BlockList.Count; ++i)
        {
            // The hint is kept in a local because the block's reference to it is cleared before
            // the hint is released.
            Block hint = m_BlockList[i].hint;

            m_BlockList[i].Release();
            m_BlockList[i].shadow = null;
            m_BlockList[i].hint = null;

            m_ShadowBlockList[i].Release();
            hint.Release();
            
            m_BlockList[i].m_IsOnBoard = false;
            m_ShadowBlockList[i].m_IsOnBoard = false;
            hint.m_IsOnBoard = false;


            // Coroutines and tweens on the hint stop before despawn, so nothing keeps moving the
            // pooled object.
            hint.StopAllCoroutines();
            
            LeanTween.cancel(hint.gameObject);

            SimplePool.Despawn(m_BlockList[i].gameObject);
            SimplePool.Despawn(m_ShadowBlockList[i].gameObject);
            SimplePool.Despawn(hint.gameObject);
        }

        // Clearing both lists keeps them aligned for the next SpawnBlock.
        m_BlockList.Clear();
        m_ShadowBlockList.Clear();

        m_MainBoard.Release();
        m_StorageBoard.Release();
    }

    /// <summary>
    /// Reveals the hint of the first block, in list order, that is neither hinted nor on its solved
    /// spot, and returns false when none is left. Each block is hinted at most once until
    /// OnRestart.
    /// </summary>
    public bool OnHint()
    {
        for (int i = 0; i < m_BlockList.Count; ++i)
        {
            if (!m_BlockList[i].m_Hinted)
            {
                if (!m_MainBoard.IsBlockOnRightPosition(m_BlockList[i]))
                {
                    m_BlockList[i].hint.gameObject.SetActive(true);
                    m_BlockList[i].hint.DoHint();
                    m_BlockList[i].m_Hinted = true;
                    return true;
                }
            }
        }
        return false;
    }

    public void OnRestart()
    {
        for (int i = 0; i < m_BlockList.Count; ++i)
        {
            // Cells are freed before the flag clears, and BlockOut uses the row and column stored
            // on the block.
            if (m_BlockList[i].m_IsOnBoard)
            {
                m_MainBoard.BlockOut(m_BlockList[i], m_BlockList[i].m_BoardRow, m_BlockList[i].m_BoardCol);
            }
            m_BlockList[i].m_IsOnBoard = false;
            m_BlockList[i].shadow.SetActive(false);
            m_BlockList[i].SendToStartPos();
            m_BlockList[i].m_Hinted = false;

            Block hint = m_BlockList[i].hint;
            hint.m_IsOnBoard = false;
            hint.StopAllCoroutines();
            hint.gameObject.SetActive(false);
        }
    }
}
