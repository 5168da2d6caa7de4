/*
 * Follows the game from its first start through the privacy consent, the splash, the tutorial and
 * Scene1's menu. It checks scene changes, saved preferences, settings and the back key. A second
 * Play on the same folder stands for a relaunch that keeps the saves.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    /// <summary>
    /// List.Find gives null when no transform has the name, and reading gameObject from it then
    /// throws.
    /// </summary>
    static GameObject Named(string name) { return FrameLoop.FindAll<Transform>().Find(t => t.name == name).gameObject; }

    [Fact]
    public void PrivacyConsentIsAskedOnceThenTheSplashGoesOnToTheTutorial()
    {
        Play play = new Play().Do("frames 10");
        Assert.True(Named("privacyPopUpPanel").activeSelf);
        play.Do("call PreScene0Controller.PrivacyPolicyURLButtonPress1", "frames 20");
        Assert.True(play.Printed("OpenURL: https://www.studio.example/privacy/"));

        play.Do("call PreScene0Controller.AcceptButtonPress", "frames 20");
        Assert.Equal("PreScene1", FrameLoop.ActiveScene);
        // Counting from the accept, the splash is still up at 260 frames and gone by 380.
        play.Do("frames 240");
        Assert.Equal("PreScene1", FrameLoop.ActiveScene);
        play.Do("frames 120");
        Assert.Equal("Tutorial", FrameLoop.ActiveScene);
        Assert.Equal(1f, AudioListener.volume);

        // A relaunch in the same folder goes straight to the splash because the consent is saved.
        new Play(play.Folder).Do("frames 10");
        Assert.Equal("PreScene1", FrameLoop.ActiveScene);
    }

    [Fact]
    public void SplashGoesToScene1OnceTheTutorialIsSeenAndAppliesMuted()
    {
        // The prefs are written after the first start, so only the second start in that folder
        // reads them.
        Play first = new Play();
        PlayerPrefs.SetInt("DataPrivacyPopUpSeenAlready_v3", 1);
        PlayerPrefs.SetInt("TutorialSeenAlready", 1);
        // Muted 0 is expected to give volume 0, and the settings test below shows the same
        // mapping.
        PlayerPrefs.SetInt("Muted", 0);
        new Play(first.Folder).Do("frames 400");
        Assert.Equal("Scene1", FrameLoop.ActiveScene);
        Assert.Equal(0f, AudioListener.volume);
    }

    [Fact]
    public void TutorialTakesTheGesturesInOrderThenItsEndButtonLoadsScene1()
    {
        Play play = new Play().Do("frames 10", "call PreScene0Controller.AcceptButtonPress", "frames 400", "frames 300", "call Tutorial_Controller.TutorialBeginButtonPress", "frames 300");
        Tutorial_Controller tutorial = play.Find<Tutorial_Controller>();
        // A swipe before the expected order is not counted, as the counter still reads 0.
        play.Do("swipe right");
        Assert.Equal(0, Play.Get(tutorial, "gestureCounter"));
        foreach (string gesture in new[] { "swipe left", "swipe right", "swipe up", "swipe down", "tap" }) play.Do(gesture, "frames 300");
        Assert.Equal(5, Play.Get(tutorial, "gestureCounter"));
        play.Do("frames 600");
        // After the five gestures and 600 frames, the end button has grown from zero width.
        Assert.True(tutorial.tutorialEndButton.localScale.x > 0f);

        play.Do("call TutorialEndButton.TutorialEndButtonPress", "frames 70");
        Assert.Equal("Scene1", FrameLoop.ActiveScene);
        Assert.Equal(1, PlayerPrefs.GetInt("TutorialSeenAlready", 0));
    }

    [Fact]
    public void TutorialRestartButtonReloadsTheTutorial()
    {
        Play play = new Play().Do("frames 10", "call PreScene0Controller.AcceptButtonPress", "frames 400", "call TutorialRestartButton.TutorialRestartButtonPress", "frames 70");
        // Two "Scene loaded: Tutorial" lines mean one load from the splash and one from the
        // restart.
        Assert.Equal(2, FrameLoop.Lines.FindAll(l => l == "Scene loaded: Tutorial").Count);
    }

    [Fact]
    public void MainMenuShowsAfterTheLogoThenStartRidesSteersAndChangesSpeed()
    {
        Play play = Play.InScene1();
        foreach (string button in new[] { "startButton", "charSelectButton", "plusButton", "coinText", "scoreText" }) Assert.True(Named(button).activeInHierarchy, button);

        play.Do("call StartButton.StartButtonPress", "frames 60");
        Transform rider = play.Find<PlayerController>().transform;
        Assert.True(rider.position.z > 1f);

        play.Do("swipe left", "frames 60");
        // One left swipe puts the rider in the lane at x = -1 exactly.
        Assert.Equal(-1f, rider.position.x);
        float z = rider.position.z;
        play.Do("frames 30");
        // normal is the distance covered in 30 frames at normal speed; an up swipe must beat it by
        // 40% and a down swipe must fall below 70% of it.
        float normal = rider.position.z - z;
        play.Do("swipe up");
        z = rider.position.z;
        play.Do("frames 30");
        Assert.True(rider.position.z - z > normal * 1.4f);
        play.Do("frames 90", "swipe down");
        z = rider.position.z;
        play.Do("frames 30");
        Assert.True(rider.position.z - z < normal * 0.7f);
    }

    [Fact]
    public void RestartSavesCoinsAndReloadsScene1()
    {
        Play play = Play.InScene1();
        CoinStuff.coinCount = 42;
        play.Do("call RestartButton.RestartButtonPress", "frames 70");
        Assert.Equal(2, FrameLoop.Lines.FindAll(l => l == "Scene loaded: Scene1").Count);
        Assert.Equal(42, CoinStuff.coinCount);
    }

    [Fact]
    public void SettingsPanelOpensSetsSoundAndBatterySaverAndCloses()
    {
        Play play = Play.InScene1().Do("call SettingsButton.SettingsButtonPress", "frames 5");
        Assert.True(Named("settingsPanel").activeSelf);

        // The Muted pref stores 0 after muting and 1 after unmuting.
        play.Do("call SettingsPanelController.MuteButtonPress");
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal(0, PlayerPrefs.GetInt("Muted", 1));
        play.Do("call SettingsPanelController.UnmuteButtonPress");
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal(1, PlayerPrefs.GetInt("Muted", 0));

        play.Do("call SettingsPanelController.BatterySaver1ButtonPressDown");
        Assert.Equal(30, Application.targetFrameRate);
        Assert.Equal(1, QualitySettings.GetQualityLevel());
        play.Do("call SettingsPanelController.BatterySaver2ButtonPressDown");
        Assert.Equal(3, QualitySettings.GetQualityLevel());

        play.Do("call SettingsPanelController.PrivacyPolicyURLButtonPress", "call SettingsPanelController.CloseSettingsPanelButtonPress");
        Assert.True(play.Printed("OpenURL: https://www.studio.example/privacy/"));
        Assert.False(Named("settingsPanel").activeSelf);
        play.Do("call SettingsPanelController.TutorialButtonPress", "frames 2");
        Assert.Equal("Tutorial", FrameLoop.ActiveScene);

        // A new start in the same folder keeps 30 frames per second, so the battery saver choice
        // is restored from the save.
        new Play(play.Folder);
        Assert.Equal(30, Application.targetFrameRate);
    }

    [Fact]
    public void BackKeyQuits()
    {
        Play.InScene1().Do("key escape");
        Assert.True(FrameLoop.QuitRequested);
    }
}
