// Level-data classes that DataBuilder serializes.
namespace Data
{
    /// <summary>
    /// Root of the level data. LevelInfo loads it once from the levels resource and keeps it in a
    /// static field.
    /// </summary>
    public class Root
    {
        /// <summary>
        /// The options, gifts, game set and network parts each hold only a key.
        /// </summary>
        public Options options;
        public RecordGifts recordGifts;
        public GameSetInfo gameSetInfo;
        public NetWorkGameInfo netWorkGameInfo;
        /// <summary>
        /// LevelInfo reads group 0 from packages 0 to 10 and group 1 from package 11 + pack, so
        /// pack 2 of group 1 is packages[13].
        /// </summary>
        public Package[] packages;
        public MultiPackage[] multipackages;
        public Quest[] quests;
        public BonusPackage[] bonusPackages;
        public PlayData[] dummyPlayData;
    }

    public class Package
    {
        public string name;
        public string display;
        public string iap;
        public bool quest;
        public string[] unlockcondition;
        public bool bonus;
        public string gameSetName;
        /// <summary>
        /// GetLevelInfo indexes this array directly by level number.
        /// </summary>
        public Level[] levels;
        public string key;
    }

    public class Level
    {
        public int num;
        /// <summary>
        /// Rows come first: LevelInfo copies level[r][c] into its board at [r, c], for height rows
        /// of width columns.
        /// </summary>
        public byte[][] level;
        public int width;
        public int height;
        public int blockcount;
        /// <summary>
        /// Each byte becomes an int in LevelInfo.m_Index, so the values run from 0 to 255.
        /// </summary>
        public byte[] index;
        public byte[] hinder;
        public bool isSpecial;
        public bool isRotate;
        public bool isDouble;
        public bool isShape;
        public bool isFake;
        public string key;
    }

    public class MultiPackage
    {
        public string name;
        public Level[] levels;
        public string key;
    }

    public class BonusPackage
    {
        public int num;
        public string name;
        public string desc;
        public string successmethod;
        public string key;
    }

    public class Quest
    {
        public int num;
        public string name;
        public string progressdisplay;
        public string successdisplay;
        public string[] successmethod;
        public string[] cleartarget;
        public int[] clearcount;
        public string progressdisplay2;
        public string successdisplay2;
        public string key;
    }

    public class PlayData
    {
        public class Record
        {
            public int lv;
            public string data;
        }

        public string name;
        public string country;
        public Record[] records;
        public int ELO;
        public int win;
        public int lose;
    }

    /// <summary>
    /// This class has no fields, so it carries nothing through serialization.
    /// </summary>
    public class Gift
    {
    }

    public class GameSetInfo
    {
        public string key;
    }

    public class NetWorkGameInfo
    {
        public string key;
    }

    public class Options
    {
        public string key;
    }

    public class RecordGifts
    {
        public string key;
    }
}
