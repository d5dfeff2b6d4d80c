using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class LevelInfo
{
    public int m_Width;
    public int m_Height;
    public int[,] m_Board;      // colour at [row, column], 0 where there is no cell
    public List<int> m_Index;   // the level's index bytes as ints (0-based colours in tray order)

    // Level data, read from Resources/levels.bytes on first use.
    private static Data.Root m_Root;

    /// <summary>
    /// Group 0 holds the 11 basic packs (packages 0-10), group 1 the premium packs (packages 11+).
    /// </summary>
    public static LevelInfo GetLevelInfo(int group, int pack, int level)
    {
        if (m_Root == null)
        {
            TextAsset asset = Resources.Load<TextAsset>("levels");
            m_Root = (Data.Root)new DataBuilder().Deserialize(new MemoryStream(asset.bytes), null, typeof(Data.Root));
        }

        Data.Package package = m_Root.packages[group == 0 ? pack : 11 + pack];
        Data.Level data = package.levels[level];

        LevelInfo info = new LevelInfo();
        info.m_Width = data.width;
        info.m_Height = data.height;
        info.m_Board = new int[data.height, data.width];
        for (int r = 0; r < data.height; ++r)
        {
            for (int c = 0; c < data.width; ++c)
            {
                info.m_Board[r, c] = data.level[r][c];
            }
        }
        info.m_Index = new List<int>();
        for (int i = 0; i < data.index.Length; ++i)
        {
            info.m_Index.Add(data.index[i]);
        }
        return info;
    }
}
