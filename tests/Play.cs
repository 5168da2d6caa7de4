// Test helper: starts the example's game in a save folder, as a new process of the game would
// (the game's statics back at their first values), and drives it with the example's commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Play
{
    static Dictionary<FieldInfo, object> firstStatics;

    public readonly string Folder;

    /// <summary>A new start of the game; with the folder of an earlier one, its saves are kept.</summary>
    public Play(string folder = null)
    {
        Folder = folder ?? Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        RestoreStatics();
        Program.Start(Folder);
    }

    /// <summary>A returning player's start: privacy and tutorial seen, on to Scene1's main menu.</summary>
    public static Play InScene1(string folder = null)
    {
        Play play = new Play(folder);
        PlayerPrefs.SetInt("DataPrivacyPopUpSeenAlready_v3", 1);
        PlayerPrefs.SetInt("TutorialSeenAlready", 1);
        return play.Do("frames 400", "call CanvasLoadingController.SetLoadingAnimationEndedTrue", "frames 20");
    }

    static void RestoreStatics()
    {
        // A new process has no handlers on the billing plug-in's events yet; its store and what it owns live on.
        foreach (FieldInfo f in typeof(AndroidInAppPurchaseManager).GetFields(BindingFlags.Static | BindingFlags.NonPublic).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType))) f.SetValue(null, null);
        IEnumerable<FieldInfo> fields = typeof(Loader).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters)
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            .Where(f => !f.IsLiteral && !f.IsInitOnly);
        if (firstStatics == null) { firstStatics = fields.ToDictionary(f => f, f => Copy(f.GetValue(null))); return; }
        foreach (KeyValuePair<FieldInfo, object> pair in firstStatics) pair.Key.SetValue(null, Copy(pair.Value));
    }

    static object Copy(object value) { return value is Array a ? a.Clone() : value; }

    public Play Do(params string[] commands)
    {
        foreach (string c in commands) Program.Run(c);
        return this;
    }

    public T Find<T>() where T : Component { return FrameLoop.Find<T>(); }

    public static object Get(object target, string field)
    {
        Type t = target as Type ?? target.GetType();
        FieldInfo f = null;
        for (; f == null && t != null; t = t.BaseType) f = t.GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
        return f.GetValue(target is Type ? null : target);
    }

    public bool Printed(string text) { return FrameLoop.Lines.Any(l => l.Contains(text)); }

    public string[] Errors() { return FrameLoop.Lines.Where(l => l.Contains("Exception")).ToArray(); }
}
