/*
 * Drives each obstacle script of the game through scripted runs and checks that every hit changes
 * what it should. Members finds the obstacle classes by reflection, and most facts hand each one
 * to Hits. Hits starts a fresh run and sends hits in a fixed order: world objects by tag, then a
 * pin tagged Bullet, then the rider itself. After each hit, Changes compares a reading taken
 * before with one taken after. Readings are small int arrays built from Loader fields through
 * Play.Get or from counts of scene objects, and every element of a reading must change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>Each obstacle family (JOBS.md), member by member, from the example's hit: the world's objects, a pin, then the rider.</summary>
public class ObstacleTests
{
    /// <summary>
    /// Space-separated tags that Hits splits into one world hit each; some facts extend it, or drop
    /// Airplane for PugPorch.
    /// </summary>
    const string World = "Airplane Meteor WorldObject WorldObjectMovingLane2 WorldObjectMovingLane4 WorldObjectMovingLane6";

    /// <summary>
    /// Looks up the obstacle class by name in the assembly that holds Loader, so the name must
    /// match the class's full name there.
    /// </summary>
    static Type Class(string m) { return typeof(Loader).Assembly.GetType(m); }

    /// <summary>The game's obstacle scripts whose class names start as the pattern says.</summary>
    static IEnumerable<string> Members(string pattern)
    {
        // The pattern is wrapped in a group and anchored at the start, so with "Car|GolfCart" each
        // alternative must begin the class name. A type counts only if it has an instance
        // OnTriggerEnter, public or not. Sorting fixes the order of the runs.
        return typeof(Loader).Assembly.GetTypes().Where(t => t.GetMethod("OnTriggerEnter", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) != null
            && Regex.IsMatch(t.Name, "^(" + pattern + ")")).Select(t => t.Name).OrderBy(n => n);
    }

    /// <summary>
    /// Each call starts a new game in a new save folder, reaches Scene1's menu, presses start and
    /// gives the ride 10 frames.
    /// </summary>
    static Play Run() { return Play.InScene1().Do("call StartButton.StartButtonPress", "frames 10"); }

    /// <summary>
    /// Play.Get searches base types too; the cast needs the field to hold an int.
    /// </summary>
    static int Get(Loader l, string counter) { return (int)Play.Get(l, counter); }
    /// <summary>
    /// A pin counts as loose once its rigidbody is no longer kinematic, which is how a hit frees
    /// it.
    /// </summary>
    static int Loose(Loader l) { return ((Rigidbody[])Play.Get(l, "bulletsChildArrayRB")).Count(r => !r.isKinematic); }
    /// <summary>
    /// 0 until the Loader holds a pin1DeathScene object, then 1.
    /// </summary>
    static int Fallen(Loader l) { return Play.Get(l, "pin1DeathScene") == null ? 0 : 1; }
    /// <summary>
    /// Only instances whose names end in "(Clone)" are counted, so objects placed in the scene from
    /// the start are left out.
    /// </summary>
    static int Clones(string name) { return FrameLoop.FindAll<Transform>().Count(t => t.name.Contains(name) && t.name.EndsWith("(Clone)")); }
    /// <summary>
    /// Counts instances of the class whose rigidbody no longer has its rotation frozen, that is,
    /// ones that tumble.
    /// </summary>
    static int Knocked(string m) { return FrameLoop.FindAll(Class(m)).Count(c => !c.GetComponent<Rigidbody>().freezeRotation); }
    static int Loosened(string m) { return FrameLoop.FindAll(Class(m)).Count(c => !c.GetComponent<Rigidbody>().isKinematic); }

    /// <summary>One run with the member. Pacers are placed first by a contact they ignore and left to pace. Each tag then
    /// touches a new one and every reading of world must change; then a pin (Bullet) and the pin readings; the rider rides
    /// on 20 units past them and a second more (fire follows, resets once the rider has passed 15 units); then runs into
    /// one: dead, and the rider readings change. No exception is printed.</summary>
    static void Hits(string m, string tags, Func<Loader, int[]> world, Func<Loader, int[]> pin, Func<Loader, int[]> rider, bool paces = false, int settle = 3)
    {
        Play play = Run();
        Loader l = play.Find<Loader>();
        // The Untagged contact sets a pacer going, and 120 frames let it move away from where it
        // was placed before the tagged hits come.
        if (paces) play.Do("hit " + m + " Untagged", "frames 120");
        // Each tag waits settle frames before the reading, so slow effects such as a splash can
        // use a larger settle.
        foreach (string tag in tags.Split(' ', StringSplitOptions.RemoveEmptyEntries)) Changes(play, l, world, m + " " + tag, settle);
        if (pin != null) Changes(play, l, pin, m + " Bullet", 1);
        while (play.Find<PlayerController>().transform.position.z < 20f) play.Do("frames 10");
        // The loop only ends once the rider is at 20 units or more.
        play.Do("frames 60");
        // Only the first instance is checked; a pacer that never left x = 0 and z = 0 fails.
        Vector3 at = FrameLoop.FindAll(Class(m)).First().transform.position;
        Assert.True(!paces || at.x != 0f || at.z != 0f, m + " paces");
        if (rider != null)
        {
            // The last hit names only the member, with no tag, which stands for the rider running
            // into it; 60 frames give the death time to play.
            Changes(play, l, rider, m, 60);
            Assert.True(PlayerController.playerDead, m);
        }
        // Any printed line containing "Exception" fails the member, even when there are no rider
        // readings.
        Assert.Empty(play.Errors());
    }

    /// <summary>
    /// Zip pairs values by position and drops any extra values, and All holds on an empty reading.
    /// A Tree1 reading that goes from 0,0 to 1,0 fails, because its second value did not change.
    /// </summary>
    static void Changes(Play play, Loader l, Func<Loader, int[]> reading, string hit, int frames)
    {
        int[] before = reading(l);
        play.Do("hit " + hit, "frames " + frames);
        int[] after = reading(l);
        Assert.True(before.Zip(after).All(p => p.First != p.Second), hit + ": " + string.Join(",", before) + " -> " + string.Join(",", after));
    }

    [Fact]
    public void VehiclesExplodeStopAndCountCars()
    {
        // The scene's own car (Car1Collision) keeps its crash until it has passed the rider: each world object meets it in a run of its own.
        const string tags = "Airplane Meteor WorldObject WorldObjectMovingLane2 WorldObjectMovingLane4";
        // Car1Collision gets five runs, one per tag; every other member gets a single run, with
        // [tags] passing the whole string for Hits to split. The two crash counters are summed, so
        // the rider reading changes whichever one the member raises.
        foreach (string m in Members("Car|GolfCart|Tuktuk|Beach"))
            foreach (string t in m == "Car1Collision" ? tags.Split(' ') : [tags])
                Hits(m, t, l => [Clones("explosion")], l => [Loose(l)], l => [Fallen(l), Get(l, "carRunIntoCounter") + Get(l, "policeCarRunIntoCounter")]);
    }

    [Fact]
    public void FlyersExplodeAndCountAirplaneHits()
    {
        // Names containing UFO and Pterodactyl members are read without airplaneHitCounter, which
        // makes their world reading one value long.
        foreach (string m in Members("Airplane|Pterodactyl"))
            Hits(m, "Meteor WorldObject WorldObjectMovingLane2 WorldObjectMovingLane4",
                l => [Clones("explosion"), .. m.Contains("UFO") || m.StartsWith("Ptero") ? new int[0] : [Get(l, "airplaneHitCounter")]], l => [Loose(l)], l => [Fallen(l)]);
    }

    [Fact]
    public void PorchWalkersPaceTumbleAndCountShots()
    {
        // The shot counter and the three secret counters are summed because a member raises only
        // one of them. OscarPorch and PugPorch skip that sum, and only OscarPorch adds
        // collectedOscarCounter.
        foreach (string m in Members("OldMan|Lady|KidWith|GrimReaper|Sasquatch|YetiPorch|OscarPorch|PugPorch|Snowboarder"))
            Hits(m, m == "PugPorch" ? World.Replace("Airplane ", "") : World, l => [Knocked(m)],
                l => [Loose(l), .. m == "OscarPorch" || m == "PugPorch" ? new int[0] : [Get(l, "shotPersonCounter") + Get(l, "secretHitGrimReaperCounter") + Get(l, "secretHitSasquatchCounter") + Get(l, "secretHitYetiCounter")]],
                l => [Fallen(l), .. m == "OscarPorch" ? [Get(l, "collectedOscarCounter")] : new int[0]], paces: true);
    }

    [Fact]
    public void RoamersLoopTumbleAndCountRunIns()
    {
        // Pins come in as world tags here, so there is no pin step. The exclusion uses string
        // Contains, so "Scorpion1" and "Segway" are skipped but "Scorpion2" is not.
        foreach (string m in Members("Deer|Motorcycle|PugDeer|Segway|Stegosaurus|Surfer|Scorpion"))
            Hits(m, "Bullet BulletAfterDied " + World, l => [Knocked(m)], null,
                l => [Fallen(l), .. "Segway Stegosaurus1 Scorpion1".Contains(m) ? new int[0] : [Get(l, "deerRunIntoCounter") + Get(l, "secretSurferHitCounter")]], paces: true);
    }

    [Fact]
    public void TreesBushesAndCactiFallAndCountPinHits()
    {
        // The pin must both loosen and raise treeAndBushHitCounter.
        foreach (string m in Members("Tree|Bush|Cactus|HollywoodBush|HollywoodTree"))
            Hits(m, World, l => [Loosened(m)], l => [Loose(l), Get(l, "treeAndBushHitCounter")], l => [Fallen(l)]);
    }

    [Fact]
    public void FireHydrantsBurstAndCountRunIns()
    {
        foreach (string m in Members("FireHydrant"))
            Hits(m, World, l => [Clones("explosion"), Clones("waterStreamPS")], l => [Loose(l)], l => [Fallen(l), Get(l, "fireHydrantRunIntoCounter")]);
    }

    [Fact]
    public void BuoyAndTouristBurst()
    {
        foreach (string m in Members("Buoy|Tourist"))
            Hits(m, World, l => [Clones("explosion"), Clones("waterStreamPS")], l => [Loose(l)], l => [Fallen(l)]);
    }

    [Fact]
    public void StreetLightsCatchFire()
    {
        // WorldObject and Meteor tags are absent here; Airplane and Meteor stay.
        foreach (string m in Members("StreetLight"))
            Hits(m, "Airplane Meteor WorldObjectMovingLane2 WorldObjectMovingLane4", l => [Clones("explosion"), Clones("firePS")], l => [Loose(l)], l => [Fallen(l)]);
    }

    [Fact]
    public void LifeguardTowerTopples()
    {
        Hits("LifeguardTower", World, l => [Loosened("LifeguardTower")], l => [Loose(l)], l => [Fallen(l)]);
    }

    [Fact]
    public void BuildingBodiesRoofsAndHelipadStopPins()
    {
        // The lookahead drops any name with Window or Door after Building. The empty tag list and
        // the null readings leave only the pin check.
        foreach (string m in Members("Building(?!.*(Window|Door))"))
            Hits(m, "", null, l => [Loose(l)], null);
    }

    [Fact]
    public void FrontDoorsCountPinHits()
    {
        foreach (string m in Members("Building.*FrontDoor"))
            Hits(m, "", null, l => [Loose(l), Get(l, "frontDoorHitCounter")], null);
    }

    /// <summary>
    /// windowCrashCounter is in both readings, so world hits and the pin must each raise it.
    /// </summary>
    [Fact]
    public void WindowsCrashAndCountUpperShots()
    {
        // The red building's upper windows report no upper window (as they came).
        foreach (string m in Members("Building.*Window"))
            Hits(m, "Airplane Meteor WorldObject WorldObjectMovingLane2 WorldObjectMovingLane4 BulletAfterDied", l => [Get(l, "windowCrashCounter")],
                l => [Loose(l), Get(l, "windowCrashCounter"), .. m.Contains("Upper") && !m.StartsWith("Building1Red") ? [Get(l, "shotUpperWindowCounter")] : new int[0]], null);
    }

    /// <summary>
    /// settle gives every world hit 40 frames. The pin reading counts pins at exactly y = -12. For
    /// the rider, splashRan replaces the death-scene check, and only Water adds waterDeathCounter.
    /// </summary>
    [Fact]
    public void WaterLavaAndLiquidGoldSplash()
    {
        // What falls in splashes once it has sunk below 0.4: a car driving in takes some frames.
        foreach (string m in Members("Water|Lava|LiquidGold"))
            Hits(m, World + " BulletAfterDied CoinForGift", l => [Clones("plash")], l => [Clones("plash"), l.bulletsPHArray.Count(p => p.transform.position.y == -12f)],
                l => [PlayerController.splashRan ? 1 : 0, .. m == "Water" ? [Get(l, "waterDeathCounter")] : new int[0]], settle: 40);
    }

    [Fact]
    public void MeteorsKillAndStopPins()
    {
        foreach (string m in Members("Meteor"))
            Hits(m, "", null, l => [Loose(l)], l => [Fallen(l)]);
    }

    [Fact]
    public void BombExplodes()
    {
        // The pin's explosion clones are counted too, so a pin must set off a new explosion.
        Hits("Bomb1", World + " BulletAfterDied", l => [Clones("explosion")], l => [Clones("explosion"), Loose(l)], l => [Fallen(l)]);
    }

    [Fact]
    public void ReverseRampLiftsTheCarDrivingOntoIt()
    {
        // This run is kept for both tags. It waits up to 100 steps of 30 frames for a car of that
        // tag to drive with negative z velocity, then triggers the ramp and expects a y velocity
        // of exactly 4.5.
        Play play = Run();
        foreach (string tag in new[] { "WorldObjectMovingLane2", "WorldObjectMovingLane4" })
        {
            for (int i = 0; i < 100 && !FrameLoop.FindAll<Rigidbody>().Any(r => r.CompareTag(tag) && r.velocity.z < 0f); i++) play.Do("frames 30");
            play.Do("hit JumpRampReverseTrigger " + tag);
            Assert.Contains(FrameLoop.FindAll<Rigidbody>(), r => r.CompareTag(tag) && r.velocity.y == 4.5f);
        }
        Assert.Empty(play.Errors());
    }
}
