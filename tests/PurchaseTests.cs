using System.Linq;
using UnityEngine;
using Xunit;

public class PurchaseTests
{
    static int[] Locked { get { return ScrollRectSnapController_CharSelect.lockedArray; } }


    [Fact]
    public void PurchasesUnlockAndSaveOnlyWhenTheStorePays()
    {
        AndroidInAppPurchaseManager.ResetStore();
        Play p = Play.InScene1();
        // Character select, dragged to button 3 (a locked character with a price).
        p.Do("call ScrollRectSnapController_CharSelect.CharSelectorOpenButtonPress", "frames 60", "touch 540 960 began", "call ScrollRectSnapController_CharSelect.StartDrag",
            "touch 70 960 moved", "touch 70 960 ended", "call ScrollRectSnapController_CharSelect.EndDrag", "frames 60");
        p.Do("call ScrollRectSnapController_CharSelect.BuyStandardCharacterButtonPress", "frames 5");
        Assert.True(p.Printed("Purchase Unsuccessful"));
        Assert.Equal(0, Locked[3]);

        AndroidInAppPurchaseManager.AcceptPurchases = true;
        p.Do("call ScrollRectSnapController_CharSelect.BuyStandardCharacterButtonPress", "frames 5");
        Assert.Equal(1, Locked[3]);
        p.Do("call ScrollRectSnapController_CharSelect.CharSelectorPlayButtonPress", "frames 60");
        int coins = CoinStuff.coinCount;
        p.Do("call PlusPanelController.plusButtonPress", "call PlusPanelController.buy2500CoinsButtonPress", "frames 60");
        Assert.Equal(coins + 2500, CoinStuff.coinCount);

        // Game over: the panel offers the pig first (its rotation's character option), and buying it restarts the run.
        p.Do("call StartButton.StartButtonPress", "frames 60", "hit Tree1", "frames 400");
        p.Do("call GameOverPanelController.CharacterSelectAndDisplay", "call GameOverPanelController.CharacterIAPButtonPress", "frames 120");
        Assert.Equal(1, Locked[2]);
        Assert.Equal(coins + 7500, CoinStuff.coinCount);
        Assert.Equal(3, FrameLoop.Lines.Count(l => l == "Scene loaded: Scene1"));
        Assert.Empty(p.Errors());

        // A new start: button 3's character comes back from the save alone; the store still owns the pig, whose bonus is not paid again, nor the consumed pack.
        AndroidInAppPurchaseManager.ResetStore();
        AndroidInAppPurchaseManager.SetOwned(GameBillingManagerExamplePelranix.Pig);
        Play.InScene1(p.Folder);
        Assert.Equal(new[] { 1, 1 }, new[] { Locked[2], Locked[3] });
        Assert.Equal(coins + 7500, CoinStuff.coinCount);
        Assert.Empty(p.Errors());
        AndroidInAppPurchaseManager.ResetStore();
    }

    [Fact]
    public void StartAndRestoreUnlockWhatTheStoreOwns()
    {
        AndroidInAppPurchaseManager.ResetStore();
        AndroidInAppPurchaseManager.SetOwned(GameBillingManagerExamplePelranix.PugW);
        AndroidInAppPurchaseManager.SetOwned(GameBillingManagerExamplePelranix.Horse);
        Play p = Play.InScene1();
        Assert.Equal(new[] { 1, 1 }, new[] { Locked[86], Locked[87] });

        AndroidInAppPurchaseManager.SetOwned(GameBillingManagerExamplePelranix.Trex);
        p.Do("call SettingsButton.SettingsButtonPress", "call RestorePurchasesButton.RestorePurchasesButtonPress", "frames 5");
        Assert.Equal(1, Locked[3]);
        Assert.True(p.Printed("Restore Complete"));
        // The always-available characters stay owned after the restore's load: the cow offers Play.
        p.Do("call ScrollRectSnapController_CharSelect.CharSelectorOpenButtonPress", "frames 60");
        ScrollRectSnapController_CharSelect select = p.Find<ScrollRectSnapController_CharSelect>();
        Assert.Equal("4/87", select.charCountText.text);
        Assert.True(select.playButton.gameObject.activeSelf);
        Assert.Empty(p.Errors());
        AndroidInAppPurchaseManager.ResetStore();
    }
}
