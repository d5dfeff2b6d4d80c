/*
 * Covers ad callbacks, analytics events for playing and winning levels, and the drifting
 * background atoms, stepping EngineHost frames or seconds before each check.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ServiceTests : GameTest
{
    [Fact]
    public void AdCallbacksRunOnceAfterTheAdClosesOrOnItsReward()
    {
        AdsManager ads = Singleton<AdsManager>.Instance;
        int closed = 0;
        // The close callback does not run within ShowInterstitial but on the next frame, and only
        // once, since a second interstitial with no callback leaves the count at 1.
        Assert.True(ads.ShowInterstitial(() => closed++));
        Assert.Equal(0, closed);
        EngineHost.Frame();
        Assert.Equal(1, closed);
        Assert.True(ads.ShowInterstitial());
        EngineHost.Run(0.5f);
        Assert.Equal(1, closed);

        int rewarded = 0;
        ads.ShowRewardedVideo(() => rewarded++);
        Assert.Equal(0, rewarded);
        EngineHost.Frame();
        Assert.Equal(1, rewarded);
    }

    [Fact]
    public void PlayEventsOnlyForBasicLevelsBelowTwentyAndWinEventsNamePackAndLevel()
    {
        // A Play event is logged for basic pack 0 at level 0, but none for an unlocked premium
        // pack or for basic level index 20, and the win event names pack 1 with the index 20
        // itself.
        PlayPack(0, 0);
        Assert.Contains("Analytics: Play_Pack_0_Level_0", TakeOutput());
        BackToPacks();

        Profile.SetPremiumPackUnlocked(0);
        PlayPack(1, 0);
        Assert.NotEmpty(Game.m_BlockList);
        Assert.DoesNotContain("Analytics: Play", TakeOutput());
        BackToPacks();

        Profile.OnLevelComplete(0, 1, 19);
        PlayPack(0, 1);
        Assert.Equal(20, Game.m_Level);
        Run("key F");
        EngineHost.Run(3);
        string output = TakeOutput();
        Assert.DoesNotContain("Analytics: Play", output);
        Assert.Contains("Analytics: Win_Level Pack=1 Level=20", output);
    }

    [Fact]
    public void AtomsDriftUpAndWrapToTheBottomNearTheirStart()
    {
        // The highest atom rises 0.2 to 0.55 in one second; moved to y 9.9 it wraps to between -10
        // and -9.45, stays within 0.25 of its x and sits at z 19.
        Transform atom = Resources.FindObjectsOfTypeAll<Atom>().Select(a => a.transform).OrderBy(t => t.position.y).Last();
        Vector3 start = atom.position;
        EngineHost.Run(1);
        Assert.InRange(atom.position.y, start.y + 0.2f, start.y + 0.55f);

        atom.position = new Vector3(start.x, 9.9f, start.z);
        EngineHost.Run(1);
        Assert.InRange(atom.position.y, -10f, -9.45f);
        Assert.InRange(atom.position.x, start.x - 0.25f, start.x + 0.25f);
        Assert.Equal(19f, atom.position.z);
    }

    /// <summary>
    /// Opens the pause popup, goes back to pack selection, and waits for the popup to finish
    /// closing.
    /// </summary>
    private static void BackToPacks()
    {
        Run("call Pause UIPopup.Show");
        Run("call Pause UIPanelPause.OnBackToLevel");
        EngineHost.Run(0.5f);
    }
}
