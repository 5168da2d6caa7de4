/*
 * Plays runs in Scene1 to the game-over panel and checks what it offers: the rotating option, the
 * free gift and its countdown, the rewarded ad, the unicycle try-out, secret unlocks and the
 * rate-us dialog. A death is forced by raising PlayerController.playerDead, and restarts go
 * through the restart button and the loading canvas. Static state such as coins, ad readiness and
 * the dialog answer is set between commands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class GameOverTests
{
    /// <summary>A run ended the way a killing obstacle ends it, on to the game-over panel.</summary>
    static GameOverPanelController Die(Play play, int coinsPickedUp = 0)
    {
        // Two frames after the start press let the run begin before the death flag is raised.
        play.Do("call StartButton.StartButtonPress", "frames 2");
        // Coins go straight onto the counter, as if picked up during the run.
        CoinStuff.coinCount += coinsPickedUp;
        PlayerController.playerDead = true;
        play.Do("frames 300");
        return play.Find<GameOverPanelController>();
    }

    static void Restart(Play play)
    {
        // After 80 frames the loading end is signalled by calling SetLoadingAnimationEndedTrue
        // directly, then 20 more frames let the new run come up.
        play.Do("call RestartButton.RestartButtonPress", "frames 80", "call CanvasLoadingController.SetLoadingAnimationEndedTrue", "frames 20");
    }

    /// <summary>Restarts and dies until the panel shows the offer.</summary>
    static GameOverPanelController DieUntil(Play play, Func<GameOverPanelController, bool> offer)
    {
        GameOverPanelController panel = Die(play);
        // The offer shown changes from death to death, so this retries; the cap of 200 keeps the
        // loop finite, and the last panel is returned even if the offer never came.
        for (int i = 0; i < 200 && !offer(panel); i++) { Restart(play); panel = Die(play); }
        return panel;
    }


    [Fact]
    public void GameOverPanelNeverOffersEitherOfTheLastTwoOffers()
    {
        Play play = Play.InScene1();
        List<int> shown = new List<int>();
        for (int i = 0; i < 12; i++)
        {
            if (i > 0) Restart(play);
            Die(play);
            shown.Add(LoadingVariables.previousOptionShown);
        }
        Assert.Equal(0, shown[0]);
        // Each entry must differ from the up to two before it: at i = 1 the window is shown[0]
        // alone (skip 0, take 1); at i = 5 it is shown[3] and shown[4] (skip 3, take 2).
        for (int i = 1; i < shown.Count; i++) Assert.DoesNotContain(shown[i], shown.Skip(Math.Max(0, i - 2)).Take(Math.Min(i, 2)));
        Assert.Empty(play.Errors());
    }

    [Fact]
    public void FreeGiftGives400FirstThenCountsDownEightHoursThen250To400()
    {
        Play play = Play.InScene1();
        GameOverPanelController panel = Die(play);
        Assert.False(panel.countdownToGiftOption.activeSelf);
        play.Do("call GameOverPanelController.FreeGiftButtonPress", "frames 400");
        Assert.Equal(400, CoinStuff.coinCount);
        // lastGiftTime holds DateTime.ToBinary as a decimal string, stamped within a minute of
        // now.
        Assert.InRange(DateTime.Now - DateTime.FromBinary(long.Parse(PlayerPrefs.GetString("lastGiftTime", "0"))), TimeSpan.Zero, TimeSpan.FromMinutes(1));
        // Eight hours less the seconds just passed shows as 07:59, the minutes cut down.
        Assert.Equal("07:59 to next gift", panel.countdownToGiftText.text);
        Assert.False(panel.freeGiftOption.activeSelf);

        play = Play.InScene1(play.Folder);
        // Backdating the stamp eight hours makes the gift due again in a fresh Play over the same
        // saved data.
        PlayerPrefs.SetString("lastGiftTime", DateTime.Now.AddHours(-8).ToBinary().ToString());
        Die(play);
        play.Do("call GameOverPanelController.FreeGiftButtonPress", "frames 120");
        // The 400 kept from the first gift plus a second gift of 250 to 400 gives 650 to 800.
        Assert.InRange(CoinStuff.coinCount, 650, 800);
        Assert.Empty(play.Errors());
    }

    [Fact]
    public void RewardedAdOnTheGameOverPanelGives100CoinsSavedAndCountsTheAd()
    {
        Play play = Play.InScene1();
        GameOverPanelController panel = DieUntil(play, p => LoadingVariables.previousOptionShown == 1);
        int coins = CoinStuff.coinCount;
        play.Do("call GameOverPanelController.WatchVideoButtonPress", "frames 120");
        Assert.Equal(coins + 100, CoinStuff.coinCount);
        Assert.Equal("you earned 100 coins!", panel.watchedAdRewardText.text);
        Assert.Equal(1, Play.Get(play.Find<Loader>(), "secretWatchedAdCounter"));
        // With no ad ready the press pays nothing and the restart button stays shown; Ready is put
        // back because it is static and outlives the test.
        Advertisement.Ready = false;
        play.Do("call GameOverPanelController.WatchVideoButtonPress", "frames 5");
        Advertisement.Ready = true;
        Assert.True(panel.restartButton.activeSelf);
        // Reopening the folder shows the 100 coins were saved.
        Play.InScene1(play.Folder);
        Assert.Equal(coins + 100, CoinStuff.coinCount);
    }

    [Fact]
    public void TryItOutRidesTheUnicycleThenTheSalesPitchClosesToTheGameOverPanel()
    {
        Play play = Play.InScene1();
        DieUntil(play, p => p.characterNameText.text == "Try Old School!");
        play.Do("call GameOverPanelController.TryItOutUnicycleButtonPress", "frames 80", "call CanvasLoadingController.SetLoadingAnimationEndedTrue", "frames 20");
        GameOverPanelController panel = Die(play);
        Assert.Contains("OLD SCHOOL", play.Find<ScoreTextBest>().GetComponent<Text>().text);
        Assert.True(play.Find<UnicycleSalesPitchPanelController>().gameObject.activeSelf);
        Assert.False(panel.gameObject.activeSelf);

        // Closing the sales pitch brings back the game-over panel, and TryItOutWoodenUni must then
        // read 2.
        play.Do("call UnicycleSalesPitchPanelController.UnicycleSalesPitchPanelCloseButtonPress", "frames 30");
        Assert.False(play.Find<UnicycleSalesPitchPanelController>().gameObject.activeSelf);
        Assert.True(panel.gameObject.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("TryItOutWoodenUni", 0));
        Assert.Empty(play.Errors());
    }

    [Fact]
    public void WatchedAdsAtTheirLimitShowEachSecretUnlockedAndSaved()
    {
        Play play = Play.InScene1();
        GameOverPanelController panel = DieUntil(play, p => LoadingVariables.previousOptionShown == 1);
        // Setting the private counter to 299 makes the next watched ad the 300th, which shows two
        // secret unlocks one after the other.
        typeof(Loader).GetField("secretWatchedAdCounter", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(play.Find<Loader>(), 299);
        play.Do("call GameOverPanelController.WatchVideoButtonPress", "frames 240");
        Assert.True(panel.secretUnlockCharInfoPanel.activeSelf);
        Assert.Equal("Armchair QB", panel.nameTextCharInfoPanel.text);

        play.Do("call GameOverPanelController.CharSecretUnlockedCloseButtonPress", "frames 120");
        Assert.Equal("Binge Watcher", panel.nameTextCharInfoPanel.text);
        play.Do("call GameOverPanelController.CharSecretUnlockedCloseButtonPress", "frames 30");
        Assert.False(panel.secretUnlockCharInfoPanel.activeSelf);
        ScrollRectSnapController_CharSelect.SerializeCharacterLoad();
        Assert.Equal(new[] { 1, 1 }, ScrollRectSnapController_CharSelect.lockedArray.Skip(73).Take(2));
        Assert.Empty(play.Errors());
    }

    [Fact]
    public void RateUsShowsAfterASecretUnlockUntilItsAnswerSaysNoMore()
    {
        AndroidRateUsPopUp.Answer = AndroidDialogResult.DECLINED;
        Play play = Play.InScene1();
        GameOverPanelController panel = Die(play, 200);
        // Closing the secret unlock brought on by this run's 200 coins opens the rate-us dialog.
        play.Do("frames 100", "call GameOverPanelController.CharSecretUnlockedCloseButtonPress", "frames 30");
        Assert.Single(FrameLoop.Lines, l => l.StartsWith("Dialog: Rate Us"));
        Assert.Equal(3, PlayerPrefs.GetInt("RatedUsCounter", 0));

        Restart(play);
        panel = Die(play, 60);
        // Closes the secret panels that open, at most five, 100 frames apart.
        for (int i = 0; i < 5 && panel.secretUnlockCharInfoPanel.activeSelf; i++) play.Do("call GameOverPanelController.CharSecretUnlockedCloseButtonPress", "frames 100");
        AndroidRateUsPopUp.Answer = AndroidDialogResult.REMIND;
        // Still one rate-us dialog across both runs: after the declined answer it is not offered
        // again.
        Assert.Single(FrameLoop.Lines, l => l.StartsWith("Dialog: Rate Us"));
        Assert.Equal(1, ScrollRectSnapController_CharSelect.lockedArray[65]);
        Assert.Empty(play.Errors());
    }
}
