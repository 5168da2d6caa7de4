/*
 * Drives the character-select carousel in Scene1 through the Play harness, whose text commands
 * call a script's method, feed a touch or run frames. Each test opens the menu, sets static game
 * state such as lock arrays and coins directly, drags a row or presses buttons, then checks the
 * controller's fields and statics. A second Play over an earlier Play's Folder shows which choices
 * and unlocks come back from that run's saved data.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CharacterSelectTests
{
    /// <summary>
    /// The open-button call and 60 frames put the menu up before any drag; passing an earlier run's
    /// Folder reopens over its saved data.
    /// </summary>
    static Play MenuOpen(string folder = null) { return Play.InScene1(folder).Do("call ScrollRectSnapController_CharSelect.CharSelectorOpenButtonPress", "frames 60"); }

    /// <summary>A finger drags a row (characters at the screen's centre, unicycles 400 pixels lower) by dx and lets go; the carousel then snaps.</summary>
    static void Drag(Play play, float dx, string unicycle = "")
    {
        // 540 and 960 are half the stub screen's 1080 by 1920, so each drag starts at the centre;
        // 560 is the lower, unicycle row.
        string y = unicycle == "" ? " 960 " : " 560 ";
        // The unicycle argument picks handlers by name prefix: empty calls StartDrag and EndDrag,
        // "Unicycle" calls UnicycleStartDrag and UnicycleEndDrag; StartDrag runs after the finger
        // lands and before it moves by dx.
        play.Do("touch 540" + y + "began", "call ScrollRectSnapController_CharSelect." + unicycle + "StartDrag", "touch " + (540 + dx) + y + "moved");
        play.Do("touch " + (540 + dx) + y + "ended", "call ScrollRectSnapController_CharSelect." + unicycle + "EndDrag", "frames 60");
    }

    static int Centred(ScrollRectSnapController_CharSelect select, string field) { return (int)Play.Get(select, field); }

    [Fact]
    public void ChosenCharacterAndUnicycleRideTheNextSceneAndStaySaved()
    {
        Play play = MenuOpen();
        // Unicycle 1 is unlocked up front so that, once centred later, it shows the play button
        // rather than buy.
        ScrollRectSnapController_CharSelect.lockedUnicycleArray[1] = 1;
        ScrollRectSnapController_CharSelect select = play.Find<ScrollRectSnapController_CharSelect>();

        // The assertions expect 150 pixels a slot from slot 0 at x 0: a drag of -470 ends 20 past
        // slot 3's -450 and snaps back to it.
        Drag(play, -470f);
        Assert.Equal(3, Centred(select, "minButtonNumber"));
        Assert.Equal(-450f, select.scrollPanel.anchoredPosition.x, 1);
        Assert.True(select.nameTextArray[3].enabled && !select.nameTextArray[1].enabled);
        Assert.True(select.buyButton.gameObject.activeSelf && !select.playButton.gameObject.activeSelf && !select.questionMarkButton.gameObject.activeSelf);
        Assert.Equal(AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails("com.quavoro.supermadcow.rex").LocalizedPrice, select.charSelectBuyButtonPriceText.text);

        // From -450, +160 reaches -290, nearest slot 2 at -300.
        Drag(play, 160f);
        Assert.Equal(2, Centred(select, "minButtonNumber"));
        Assert.True(select.questionMarkButton.gameObject.activeSelf && !select.buyButton.gameObject.activeSelf);
        play.Do("call ScrollRectSnapController_CharSelect.CharSelectQuestionMarkButtonPress", "frames 10");
        Assert.True(select.pigInfoPanel.activeSelf && !select.questionMarkButton.gameObject.activeSelf);
        play.Do("call ScrollRectSnapController_CharSelect.PigInfoPanelCloseButtonPress", "frames 10");
        Assert.True(select.questionMarkButton.gameObject.activeSelf);

        // +150 from -300 lands on -150, slot 1; the unicycle row is then centred on unicycle 1,
        // unlocked above.
        Drag(play, 150f);
        Drag(play, -160f, "Unicycle");
        Assert.Equal(1, Centred(select, "unicycleButtonNumber"));
        Assert.True(select.playButton.gameObject.activeSelf && !select.buyButton.gameObject.activeSelf);
        play.Do("call ScrollRectSnapController_CharSelect.CharSelectorPlayButtonPress", "frames 60");
        // Two loads of Scene1: the one that opened the test and the one the play button starts.
        Assert.Equal(2, FrameLoop.Lines.Count(l => l == "Scene loaded: Scene1"));
        Assert.Equal(1, ScrollRectSnapController_CharSelect.previousCharacterSelection);
        Assert.Equal(1, ScrollRectSnapController_CharSelect.characterStatic);
        Assert.Equal(1, ScrollRectSnapController_CharSelect.previousUnicycleSelection);
        Assert.Equal(1, ScrollRectSnapController_CharSelect.unicycleStatic);
        Assert.Empty(play.Errors());

        // A fresh Play over the same folder must centre both rows on the saved choices.
        Play again = MenuOpen(play.Folder);
        select = again.Find<ScrollRectSnapController_CharSelect>();
        Assert.Equal(1, Centred(select, "minButtonNumber"));
        Assert.Equal(1, Centred(select, "unicycleButtonNumber"));
        Assert.Equal(1, ScrollRectSnapController_CharSelect.unicycleStatic);
        Assert.Empty(again.Errors());
    }

    /// <summary>
    /// Each row gives starting coins, the expected lock value of unicycle 2 and the coins left:
    /// 5000 pays exactly and leaves 0, while 4999 is one short, so nothing is taken.
    /// </summary>
    [Theory]
    [InlineData(5000, 1, 0)]
    [InlineData(4999, 0, 4999)]
    public void UnicycleForFiveThousandCoins(int coins, int unlocked, int left)
    {
        Play play = MenuOpen();
        CoinStuff.coinCount = coins;
        ScrollRectSnapController_CharSelect select = play.Find<ScrollRectSnapController_CharSelect>();
        Drag(play, -310f, "Unicycle");
        play.Do("call ScrollRectSnapController_CharSelect.UnicycleQuestionMarkButtonPress",
            "call ScrollRectSnapController_CharSelect.CashInCoinsForUnicycleButtonPress", "frames 30");

        Assert.Equal(left, CoinStuff.coinCount);
        Assert.Equal(unlocked, ScrollRectSnapController_CharSelect.lockedUnicycleArray[2]);
        Assert.Equal(unlocked == 0, play.Printed("Not Enough Coins"));
        Assert.True(select.unicycleInfoPanelCloseButton.activeSelf);
        Assert.Equal(unlocked == 1, select.unicycleUnlockedCloseButton.activeSelf);
        Assert.Equal(unlocked == 0, select.cashInCoinsForUnicycleButton.activeSelf);
        Assert.Equal(unlocked == 0, select.buyUnicycleButton.gameObject.activeSelf);
        play.Do("call ScrollRectSnapController_CharSelect.UnicycleInfoPanelCloseButtonPress", "frames 10");
        Assert.Equal(unlocked == 0, select.unicycleQuestionMarkButton.gameObject.activeSelf);
        // SerializeUnicycleLoad runs before the second check, so the lock value must survive that
        // load as well as sit in memory.
        ScrollRectSnapController_CharSelect.SerializeUnicycleLoad();
        Assert.Equal(unlocked, ScrollRectSnapController_CharSelect.lockedUnicycleArray[2]);
        Assert.Empty(play.Errors());
    }
}
