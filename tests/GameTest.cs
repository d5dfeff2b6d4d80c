using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in and the game keep static state, as Unity does: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as example/ does: a fresh profile, the scene and its first frame,
/// with standard output (which stands in for the screen) captured.
/// </summary>
public abstract class GameTest : IDisposable
{
    private readonly TextWriter m_Console = Console.Out;
    protected readonly StringWriter m_Output = new StringWriter();

    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        UIPopup.ResetPopupCount();
        Console.SetOut(m_Output);
        EngineHost.LoadScene(Scene.Build);
        EngineHost.Frame();
    }

    public void Dispose()
    {
        Console.SetOut(m_Console);
    }

    protected static GameManager Game
    {
        get { return Singleton<GameManager>.Instance; }
    }

    protected static PlayerProfile Profile
    {
        get { return Singleton<PlayerProfile>.Instance; }
    }

    protected static GameObject Find(string name)
    {
        return Array.Find(Resources.FindObjectsOfTypeAll<GameObject>(), g => g.name == name);
    }

    protected static void Run(string command)
    {
        Host.Run(command);
    }

    /// <summary>
    /// Takes what was written since the last call.
    /// </summary>
    protected string TakeOutput()
    {
        string text = m_Output.ToString();
        m_Output.GetStringBuilder().Clear();
        return text;
    }

    protected static void PlayPack(int group, int pack)
    {
        Run("call PackageSelect UIPackageSelect.OnPackageSelect " + group + " " + pack);
    }

    /// <summary>
    /// The finger presses a tile of the block and lifts where the block's top-left lands at
    /// worldPos; the game holds a dragged block one unit above the finger.
    /// </summary>
    protected static void Drag(Block block, Vector3 worldPos)
    {
        Vector3 from = block.transform.GetChild(0).position;
        Run("down " + Pixel(from.x, 540) + " " + Pixel(from.y, 960));
        Run("up " + Pixel(worldPos.x, 540) + " " + Pixel(worldPos.y - 1, 960));
    }

    private static string Pixel(float world, float centre)
    {
        return (world * 100 + centre).ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Drags every block, or all but the last, to its place: the hint block stands there.
    /// </summary>
    protected static void PlaceBlocks(bool allButLast = false)
    {
        int count = Game.m_BlockList.Count - (allButLast ? 1 : 0);
        for (int i = 0; i < count; ++i)
        {
            Drag(Game.m_BlockList[i], Game.m_BlockList[i].hint.transform.position);
            EngineHost.Run(0.3f);
        }
    }
}
