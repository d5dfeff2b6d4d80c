/*
 * Drives the pause, unlock, store and rate popups by calling their handler methods by name, then
 * reads the profile, the audio source, the active state of scene objects and the text gathered by
 * TakeOutput. Each check on the popup count or on closing is done after enough engine time has run
 * for hide transitions to finish. The last case follows UIPopup.m_PopupCount as popups are shown,
 * closed by Escape and hidden by hand.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class PanelTests : GameTest
{
    [Fact]
    public void PauseKeepsTogglesAndBackToLevelSelectReleasesTheLevel()
    {
        PlayPack(0, 0);
        Run("call Pause UIPopup.Show");
        // The music source is captured once so the same AudioSource can be checked as music is
        // turned off and back on.
        AudioSource music = SoundManager.Instance.m_MusicSource;
        Assert.True(music.isPlaying);
        // Earlier output is taken and dropped so the following checks match only what the toggles
        // print.
        TakeOutput();

        // One call of each toggle moves its state from on to 0, and the second OnMusic call below
        // brings it back to 1 and restarts playback, so these handlers flip state rather than set
        // it.
        Run("call Pause UIPanelPause.OnSound");
        Run("call Pause UIPanelPause.OnMusic");
        Run("call Pause UIPanelPause.OnNoti");
        Assert.Equal(0, Profile.GetSoundState());
        Assert.Equal(0, Profile.GetMusicState());
        Assert.Equal(0, Profile.GetNotiState());
        Assert.False(music.isPlaying);
        string output = TakeOutput();
        Assert.Contains("TextSound: Sound Off", output);
        Assert.Contains("TextMusic: Music Off", output);
        Assert.Contains("TextNoti: Noti Off", output);

        Run("call Pause UIPanelPause.OnMusic");
        Assert.Equal(1, Profile.GetMusicState());
        Assert.True(music.isPlaying);
        Assert.Contains("TextMusic: Music On", TakeOutput());

        // Each block, its shadow and its hint object are gathered first, because OnBackToLevel
        // empties m_BlockList and they could not be reached afterwards.
        List<GameObject> blocks = new List<GameObject>();
        foreach (Block block in Game.m_BlockList)
        {
            blocks.Add(block.gameObject);
            blocks.Add(block.shadow);
            blocks.Add(block.hint.gameObject);
        }
        Run("call Pause UIPanelPause.OnBackToLevel");
        Assert.Empty(Game.m_BlockList);
        Assert.False(Find("StorageBoard").activeSelf);
        Assert.All(blocks, b => Assert.False(b.activeSelf));
        Assert.True(Find("PackageSelect").activeSelf);
        EngineHost.Run(0.5f);
        Assert.False(Find("Pause").activeSelf);
    }

    [Fact]
    public void UnlockOpensTheStoreWhenShortAndOtherwiseChargesThePrice()
    {
        // 99 coins is one short of the 100 price shown for premium pack 0, so OnUnlock opens the
        // store and charges nothing; after adding 51 the balance of 150 pays the price and leaves
        // 50.
        Profile.AddCoin(99);
        PlayPack(1, 0);
        Assert.True(Find("Unlock").activeSelf);
        Run("call Unlock UIUnlock.OnUnlock");
        Assert.True(Find("Store").activeSelf);
        Assert.False(Profile.IsPremiumPackUnlocked(0));
        Assert.Equal(99, Profile.GetCoin());

        Profile.AddCoin(51);
        Run("call Unlock UIUnlock.OnUnlock");
        Assert.True(Profile.IsPremiumPackUnlocked(0));
        Assert.Equal(50, Profile.GetCoin());
        Transform rows = Find("Page2Content").transform;
        // Only the first premium row loses its lock mark, and the second stays locked.
        Assert.False(rows.GetChild(0).Find("Locked").gameObject.activeSelf);
        Assert.True(rows.GetChild(1).Find("Locked").gameObject.activeSelf);
        EngineHost.Run(0.5f);
        Assert.False(Find("Unlock").activeSelf);
    }

    [Fact]
    public void StoreGrantsOnlyPaidPurchases()
    {
        // Without MarkPaid the purchase grants nothing and the balance stays 0, while a paid gold
        // pack 2 adds 720.
        Run("call Store UIStore.OnBuyPack1");
        Assert.Equal(0, Profile.GetCoin());

        BillingStore.MarkPaid(Purchaser.kProductIDGoldPack2);
        Run("call Store UIStore.OnBuyPack2");
        Assert.Equal(720, Profile.GetCoin());

        // Output is cleared here so the banner check sees only what the ad-removal purchase
        // prints.
        TakeOutput();
        BillingStore.MarkPaid(Purchaser.kProductIDRemoveAd);
        Run("call Store UIStore.OnBuyRemoveAds");
        Assert.True(VelsazoLib.Instance.IsAdRemoved());
        Assert.Contains("Banner: hidden", TakeOutput());
        // Removing ads leaves the coin balance untouched.
        Assert.Equal(720, Profile.GetCoin());
    }

    [Fact]
    public void FiveStarsOpensTheStorePageAndFourStarsClosesTheRatePopup()
    {
        Run("call Rate UIPopup.Show");
        TakeOutput();
        // Five stars opens the store URL and leaves the rate popup open, while four stars opens
        // nothing and closes it.
        Run("call Rate UIRate.OnRate5Stars");
        Assert.Contains("OpenURL: " + VelsazoLib.Instance.m_StoreUrl, TakeOutput());
        EngineHost.Run(0.5f);
        Assert.True(Find("Rate").activeSelf);

        Run("call Rate UIRate.OnRate4Stars");
        Assert.DoesNotContain("OpenURL", TakeOutput());
        EngineHost.Run(0.5f);
        Assert.False(Find("Rate").activeSelf);
    }

    [Fact]
    public void EscapeClosesEveryPopupButTheResultAndTheCountFollows()
    {
        string[] popups = { "Pause", "Store", "Rate", "Result" };
        for (int i = 0; i < popups.Length; ++i)
        {
            Run("call " + popups[i] + " UIPopup.Show");
            // Each Show adds one to the shared count, giving 1 through 4.
            Assert.Equal(i + 1, UIPopup.m_PopupCount);
        }

        Run("key Escape");
        // Escape closes three popups and lowers the count to 1, leaving Result as the only one
        // open.
        Assert.Equal(1, UIPopup.m_PopupCount);
        EngineHost.Run(0.5f);
        Assert.False(Find("Pause").activeSelf);
        Assert.False(Find("Store").activeSelf);
        Assert.False(Find("Rate").activeSelf);
        Assert.True(Find("Result").activeSelf);

        Run("call Result UIPopup.Hide");
        Run("call Result UIPopup.Hide");
        // Two Hide calls on Result leave the count at 0, not -1.
        Assert.Equal(0, UIPopup.m_PopupCount);
    }
}
