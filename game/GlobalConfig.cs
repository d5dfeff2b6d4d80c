/*
 * Static values shared across the game: IAP pack amounts, boost costs with matching description
 * texts, continue and full-life values, level and map counts, loading-scene tips, spin cost,
 * unlock levels and event-mode settings. Every entry is a plain field with a fixed starting value;
 * nothing here is computed.
 */
using UnityEngine;

public static class GlobalConfig
{
    public static int IAP_Pack1 = 100;
    public static int IAP_Pack2 = 540;
    public static int IAP_Pack3 = 1100;
    public static int IAP_Pack4 = 2300;
    public static int IAP_Pack5 = 5900;

    /// <summary>
    /// Three entries, the same count as START_BOOST_DES.
    /// </summary>
    public static int[] START_BOOST = new int[3] { 30, 60, 90 };

    /// <summary>
    /// Four entries, the same count as BOOST_DES.
    /// </summary>
    public static int[] BOOST = new int[4] { 30, 75, 75, 150 };

    public static int CONTINUE = 20;
    public static int FULL_LIVE = 100;

    public static string[] START_BOOST_DES = new string[3] { "Start with a Strip-Strip combo", "Start with a Rainbow candy", "Start with a Wrap-Strip combo" };
    public static string[] BOOST_DES = new string[4] { "Remove any object on the board", "Remove a row on the board", "Remove a column on the board", "Remove all candies with same color" };

    #region Game Play Value
    public static int MAX_LEVEL = 150;
    #endregion

    public static int TOTAL_MAP = 9;
    //Loading tips use in loading scene
    public static string[] sTipString = new string[10]
    {
        "Match 3 candies of the same color to match them",
        "Match 4 in a row or column to create Stripped Candy",
        "Match 5 in a row or column to create powerful Rainbow Candy",
        "Match 2-by-2 square shape to create a Butterfly",
        "Match a T or L shape to create Bomb Candy",
        "Combine special candies to create powerful combo",
        "Use special Candy to clear hard-to-reach object",
        "IceCube have layers, match next to them to remove a layer",
        "Cookie have layers, collect candy above them to remove a layer",
        "Combine Rainbow Candy with any others and see what happen"

    };
    public static int SPIN_COST = 15;

    /// <summary>
    /// Level thresholds, named for unlocking start boosts and boosts.
    /// </summary>
    public static int LEVEL_UNLOCK_STARTBOOST = 11;
    public static int LEVEL_UNLOCK_BOOST = 7;

    #region Event Mode
    public static int EVENT_MAX_LEVEL = 8;
    public static string EVENT_MODE_DESCRIPTION = "Help the Santa!!";
    #endregion
}
