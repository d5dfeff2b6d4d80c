/*
 * Holds the pack catalogue and the shared board scales. PackageInfo records one pack's name, text,
 * progress, level count and unlock price. GameConfig is a singleton that keeps the basic and
 * premium pack arrays, which UIManager reads. It also keeps the tile scales, which GameManager
 * recomputes for each screen and each level.
 */
using UnityEngine;

[System.Serializable]
public struct PackageInfo
{
   public string name;
   public string description;
   public int completedLevels;
   public int totalLevels;

   public bool isLocked;
   public int coinNeedToUnlock;

    /// <summary>
    /// Price defaults to 0 and the lock to false, so the basic packs below pass only name, text,
    /// progress and level count.
    /// </summary>
    public PackageInfo(string _name, string _description, int _completed, int _levels, int _price = 0, bool _isLocked = false)
   {
        name = _name;
        description = _description;
        completedLevels = _completed;
        totalLevels = _levels;
        isLocked = _isLocked;
        coinNeedToUnlock = _price;
   }
}


/// <summary>
/// A scene singleton; other classes reach it through Singleton&lt;GameConfig&gt;.Instance.
/// </summary>
public class GameConfig : Singleton<GameConfig>
{

    public Color[] m_TrisColors;
    /// <summary>
    /// Eleven packs, each with 300 levels, no progress and no lock; UIManager uses a pack's array
    /// index as its id.
    /// </summary>
    public PackageInfo[] m_BasicPackages =
    {
        new PackageInfo("Beginner", "block 3 to 5 leves", 0, 300),
        new PackageInfo("Rookie", "block 5 leves", 0, 300),
        new PackageInfo("Intermediate", "block 5 to 6 leves", 0, 300),
        new PackageInfo("Mavin", "block 6 levels", 0, 300),
        new PackageInfo("Advanced", "block 6 to 7 levels", 0, 300),
        new PackageInfo("Expert", "block 7 levels", 0, 300),
        new PackageInfo("Master", "block 7 to 8 levels", 0,300),
        new PackageInfo("Grandmaster", "block 8 levels", 0, 300),
        new PackageInfo("Specialist", "block 8 to 9 levels", 0, 300),
        new PackageInfo("Hero", "block 9 levels", 0,300),
        new PackageInfo("Superhero", "block 9 to 10 levels", 0, 300)
    };

    /// <summary>
    /// These start locked, with unlock prices rising 100, 200, 300, 400.
    /// </summary>
    public PackageInfo[] m_PremiumPackages = new PackageInfo[]
    {
        new PackageInfo("Kids", "block 2 to 3 leves", 0, 300, 100, true),
        new PackageInfo("Premium 1", "block 3 to 4 leves", 0, 300, 200, true),
        new PackageInfo("Premium 2", "block 4 to 6 leves", 0, 300, 300, true),
        new PackageInfo("Premium 3", "block 6 to 7 levels", 0, 300, 400, true),
    };


    //Size of main board
    public float m_BoardSize = 1.3f;
    /// <summary>
    /// Tile size of the storage tray. SpawnBlock overwrites it for each level with a value no
    /// larger than 0.75, and blocks in the tray are scaled by this over m_BoardSize.
    /// </summary>
    public float m_SmallSize = 0.75f;

    //index of pack is array's index, value is max width of this pack
    public int[] m_StorageMaxWidth =
    {
        25, 25, 32, 28, 32, 35, 32, 32, 32, 32, 32, 32, 32, 32
    };



    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
