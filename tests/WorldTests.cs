/*
 * Checks what happens during a ride in Scene1: ramp jumps, pins, coins, how the world is built,
 * and the game over panel. Most tests start with Run, then send triggers or hits and read Loader
 * fields through Play.Get. Passing an earlier run's folder to Run restarts with that run's saves
 * kept.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorldTests
{
    /// <summary>A run started in Scene1, past the consent and the tutorial.</summary>
    static Play Run(string folder = null) { return Play.InScene1(folder).Do("call StartButton.StartButtonPress", "frames 10"); }

    /// <summary>
    /// Reads the UI Text component on the object that has the given component.
    /// </summary>
    static string Text<T>(Play play) where T : Component { return play.Find<T>().GetComponent<Text>().text; }

    [Fact]
    public void RampJumpScoresAndFlashesTheRamps()
    {
        Play play = Run();
        Loader loader = play.Find<Loader>();
        // The trigger goes from the rider to the ramp's BoxCollider, like driving onto it.
        GameObject ramp = (GameObject)Play.Get(loader, "jumpRamp1");
        FrameLoop.SendTrigger(play.Find<PlayerController>().gameObject, ramp.GetComponent<BoxCollider>());
        play.Do("frames 15");
        Assert.Equal("1", Text<ScoreText>(play));
        Assert.Same(loader.jumpRampNewHighScoreMaterial, ((MeshRenderer)Play.Get(loader, "jumpRamp1Renderer")).material.mainTexture);
    }

    [Fact]
    public void TapThrowsAPinThatATargetPushes()
    {
        Play play = Run().Do("tap", "frames 10");
        Loader loader = play.Find<Loader>();
        Transform rider = play.Find<PlayerController>().transform;
        Assert.True(loader.bulletsMovingArray[0]);
        // The thrown pin travels more than one unit to the rider's negative x side within 10
        // frames.
        Assert.True(loader.bulletsPHArray[0].transform.position.x < rider.position.x - 1f);
        GameObject pin = ((GameObject[])Play.Get(loader, "bulletsChildArray"))[0];
        // A trigger from the car on the pin's collider must make the pin's rigidbody
        // non-kinematic.
        FrameLoop.SendTrigger(play.Find<Car1Collision>().gameObject, pin.GetComponent<MeshCollider>());
        Assert.False(((Rigidbody[])Play.Get(loader, "bulletsChildArrayRB"))[0].isKinematic);
    }

    [Fact]
    public void CoinIsCountedAndSavedAtDeath()
    {
        Play play = Run().Do("hit Coin1", "frames 5");
        Assert.Equal("1", Text<CoinText>(play));
        // Dying saves the coin, so the second Run in the same folder shows it again.
        play.Do("hit Car1Collision", "frames 200");
        Run(play.Folder);
        Assert.Equal("1", Text<CoinText>(play));
    }

    [Fact]
    public void WorldOfTheChosenCharacterKeepsComingFor300Units()
    {
        Play play = new Play();
        // Selecting character 3 before the run decides which world the Loader builds.
        ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(3);
        // The ride's rolls are fixed: a porch walker comes only on rows whose last coin left its side free, and coins are rare.
        typeof(Random).GetField("generator", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new System.Random(0));
        // 3700 frames must carry the rider at least 300 units.
        Run(play.Folder).Do("frames 3700");
        Loader loader = play.Find<Loader>();
        float z = play.Find<PlayerController>().transform.position.z;
        GameObject[] floor = (GameObject[])Play.Get(loader, "floorObjectsArray");
        Rigidbody[] lane2 = (Rigidbody[])Play.Get(loader, "lane2WO1ArrayRB"), lane4 = (Rigidbody[])Play.Get(loader, "lane4WO1ArrayRB");
        Assert.Empty(play.Errors());
        Assert.True(z >= 300f);
        Assert.Contains(floor, t => t.transform.position.z > z && t.name.StartsWith("combinedWStreetWideTrexPrefab"));
        Assert.Contains(new[] { "lane1WO1Array", "lane1WO2Array", "lane3WO1Array", "lane3WO2Array", "lane5WO1Array", "lane5WO2Array" }.SelectMany(a => (GameObject[])Play.Get(loader, a)), o => o.transform.position.z > z);
        Assert.Contains(lane2, rb => rb.velocity.z < 0f);
        Assert.Contains(lane4, rb => rb.velocity.z < 0f);
        Assert.True((int)Play.Get(loader, "airplaneCounter") > 0);
        Assert.False(((Rigidbody)Play.Get(loader, "meteor1RB")).isKinematic);
        // Slot 7 of the walker selection holds the Trex world's grim reaper prefab.
        Assert.Same(loader.grimReaperTrexPrefab, ((GameObject[])Play.Get(loader, "lane0WOSelectionArray"))[7]);
        // Every walker stands at x = -3.
        Assert.All((GameObject[])Play.Get(loader, "lane0WO1Array"), walker => Assert.Equal(-3f, walker.transform.position.x));
    }

    [Fact]
    public void CarEndsTheRunInTheGameOverPanel()
    {
        Play play = Run().Do("hit Car1Collision", "frames 200");
        Assert.True(PlayerController.playerDead);
        Assert.NotNull(Play.Get(play.Find<Loader>(), "pin1DeathScene"));
        Assert.True(play.Find<GameOverPanelController>().gameObject.activeSelf);
        Assert.Empty(play.Errors());
    }

    [Fact]
    public void BestScoreIsShownAfterARestart()
    {
        // The jump trigger scores 1 before the crash, so the first death shows a new best of 1.
        Play play = Run().Do("hit PlayerController JumpTrigger", "hit Car1Collision", "frames 200");
        Assert.StartsWith("NEW BEST 1", Text<ScoreTextBest>(play));
        Run(play.Folder).Do("hit Car1Collision", "frames 200");
        Assert.StartsWith("BEST 1", Text<ScoreTextBest>(play));
    }

    [Fact]
    public void SecretCounterIsKeptAcrossARestart()
    {
        Play play = Run().Do("hit Car1Collision", "frames 200");
        Run(play.Folder);
        // The car crash from the first run still counts after the restart, which shows the counter
        // is saved.
        Assert.Equal(1, (int)Play.Get(play.Find<Loader>(), "carRunIntoCounter"));
    }
}
