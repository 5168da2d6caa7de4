/*
 * Checks the Scene1 menus through the Play harness: the prize machine's price and outcomes, the
 * plus panel's rewarded ad and shop link, leaderboard and screenshot sharing, sign-in on resume,
 * and the camera and button blinking during a run. Coins and ad results are set directly between
 * commands and read back from statics, printed lines and panel state.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Counts entries of 1 in the lock array after the first two, so the first two characters never
    /// count.
    /// </summary>
    static int Unlocked() { return ScrollRectSnapController_CharSelect.lockedArray.Skip(2).Count(x => x == 1); }

    [Fact]
    public void PrizeMachineTakes250CoinsForANewCharacterOrTryAgain()
    {
        Play play = Play.InScene1();
        PrizeMachineController machine = play.Find<PrizeMachineController>();
        CoinStuff.coinCount = 300;
        int unlocked = Unlocked();
        // 300 coins, one 250-coin pull, 50 left; the 900 frames let the machine finish before its
        // result text is read.
        play.Do("call PrizeMachineController.PrizeMachineButtonPress", "frames 30", "call PrizeMachineController.CashInButtonPress", "frames 900");
        Assert.Equal(50, CoinStuff.coinCount);
        Assert.Equal("New!", ((Text)Play.Get(machine, "prizeMachineTryAgainOrNewText")).text);
        Assert.Equal(unlocked + 1, Unlocked());
        // saved holds the array as it stood before the load; the load must give the same contents,
        // so the new unlock was stored.
        int[] saved = ScrollRectSnapController_CharSelect.lockedArray;
        ScrollRectSnapController_CharSelect.SerializeCharacterLoad();
        Assert.Equal(saved, ScrollRectSnapController_CharSelect.lockedArray);

        // With every character unlocked there is nothing new to win: the pull still takes all 250
        // coins and reads Try Again.
        for (int i = 0; i < saved.Length; i++) ScrollRectSnapController_CharSelect.lockedArray[i] = 1;
        CoinStuff.coinCount = 250;
        play.Do("call PrizeMachineController.ReloadPrizeMachineButtonPress", "frames 30", "call PrizeMachineController.CashInButtonPress", "frames 900");
        Assert.Equal("Try Again", ((Text)Play.Get(machine, "prizeMachineTryAgainOrNewText")).text);
        Assert.Equal(0, CoinStuff.coinCount);

        // Closing takes effect at once, with no frames run.
        play.Do("call PrizeMachineController.ClosePrizeMachineButtonPress");
        Assert.False(PrizeMachineController.prizeMachineOpen);
        Assert.Empty(play.Errors());
    }

    [Fact]
    public void PlusPanelOpensShowsAnAdForCoinsLinksTheShopAndCloses()
    {
        Play play = Play.InScene1().Do("call PlusPanelController.plusButtonPress");
        PlusPanelController plus = play.Find<PlusPanelController>();
        Assert.True(plus.plusPanel.activeSelf);
        CoinStuff.coinCount = 10;
        // A finished ad adds 100: 10 becomes 110.
        play.Do("call PlusPanelController.WatchVideoButtonPress", "frames 5");
        Assert.Equal(110, CoinStuff.coinCount);
        // A skipped ad pays nothing and brings up the Uh oh dialog; the result is put back to
        // Finished for later calls.
        Advertisement.Result = ShowResult.Skipped;
        play.Do("call PlusPanelController.WatchVideoButtonPress", "frames 5");
        Advertisement.Result = ShowResult.Finished;
        Assert.Equal(110, CoinStuff.coinCount);
        Assert.True(play.Printed("Dialog: Uh oh..."));
        // With no ad ready the press must still leave the close button shown.
        Advertisement.Ready = false;
        play.Do("call PlusPanelController.WatchVideoButtonPress", "frames 5");
        Advertisement.Ready = true;
        Assert.True(plus.closePlusPanelButton.activeSelf);

        play.Do("call PlusPanelController.ShopButtonPress", "call PlusPanelController.closePlusPanelButtonPress");
        Assert.True(play.Printed("OpenURL: http://shop.example/"));
        Assert.False(plus.plusPanel.activeSelf);
    }

    [Fact]
    public void LeaderboardAsksToConnectAndScreenshotShares()
    {
        // Without a games connection the leaderboard asks to connect.
        Play play = Play.InScene1().Do("call LeaderboardButton.LeaderboardButtonPress", "frames 240");
        Assert.True(play.Printed("Dialog: User Not Connected to Google Play"));
        play.Do("call ScreenshotButton.ScreenshotButtonPress", "frames 2");
        Assert.True(play.Printed("Share: Super Mad Cow: I love #SuperMadCow! http://share.example/game"));
    }

    [Fact]
    public void ResumingAsksGamesSignInToConnect()
    {
        Play play = Play.InScene1();
        // A pause call with false is a resume, which asks games sign-in to connect.
        FrameLoop.SendApplicationPause(false);
        Assert.True(play.Printed("Games sign-in: connect"));
    }

    [Fact]
    public void CameraFollowsTheRiderAndButtonsBlink()
    {
        Play play = Play.InScene1().Do("call StartButton.StartButtonPress", "frames 180");
        // After 180 frames the camera stays within 10 units of the rider on z, and the rider has
        // moved past z 10.
        Assert.InRange(play.Find<CameraScript>().transform.position.z - play.Find<PlayerController>().transform.position.z, -10f, 10f);
        Assert.True(play.Find<PlayerController>().transform.position.z > 10f);

        GiftButton gift = play.Find<GiftButton>();
        Sprite before = gift.buttonImage.sprite;
        // Sixteen frames are enough for the gift button to switch sprites.
        play.Do("frames 16");
        Assert.NotEqual(before, gift.buttonImage.sprite);
    }
}
