// The host's part: starts the game at its first scene and plays the engine for it, one command a line
// from standard input (frames, touches, the back key, UI clicks, contacts, pause and resume, the screen, quit).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: dotnet run --project example -- SAVEFOLDER");
            return 2;
        }
        Start(args[0]);
        string line;
        while (!FrameLoop.QuitRequested && (line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "quit") break;
            if (line.Trim().Length > 0) Run(line);
        }
        return 0;
    }

    /// <summary>A fresh engine with its scenes, started at PreScene0.</summary>
    public static void Start(string saveFolder)
    {
        FrameLoop.Reset(saveFolder, "Default", "BatterySaver1", "BatterySaver2", "BatterySaver3");
        Scenes.Register();
        SceneManager.LoadScene("PreScene0");
    }

    /// <summary>Runs one command.</summary>
    public static void Run(string line)
    {
        string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (w[0])
        {
            case "frames": FrameLoop.RunFrames(int.Parse(w[1])); break;
            case "touch": Finger(new Vector2(Number(w[1]), Number(w[2])), (TouchPhase)Enum.Parse(typeof(TouchPhase), w[3], true)); break;
            case "tap": Tap(); break;
            case "swipe": Swipe(w[1]); break;
            case "key": Input.Set(new Touch[0], new[] { KeyCode.Escape }); FrameLoop.Step(); break;
            case "call": Call(w[1]); break;
            case "hit": Hit(w[1], w.Length > 2 ? w[2] : "Player"); break;
            case "pause": case "resume": FrameLoop.SendApplicationPause(w[0] == "pause"); break;
            case "screen": Screen(); break;
            default: Console.WriteLine("unknown command: " + w[0]); break;
        }
    }

    static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    static void Finger(Vector2 at, TouchPhase phase)
    {
        Input.Set(new[] { new Touch { position = at, phase = phase } }, new KeyCode[0]);
        FrameLoop.Step();
    }

    static readonly Vector2 centre = new Vector2(540f, 960f);

    public static void Tap()
    {
        Finger(centre, TouchPhase.Began);
        Finger(centre, TouchPhase.Ended);
    }

    /// <summary>A finger moved 300 pixels over four frames.</summary>
    public static void Swipe(string direction)
    {
        Vector2 d = direction == "left" ? new Vector2(-1f, 0f) : direction == "right" ? new Vector2(1f, 0f) : direction == "up" ? new Vector2(0f, 1f) : new Vector2(0f, -1f);
        Finger(centre, TouchPhase.Began);
        for (int i = 1; i <= 3; i++) Finger(new Vector2(centre.x + d.x * 100f * i, centre.y + d.y * 100f * i), TouchPhase.Moved);
        Finger(new Vector2(centre.x + d.x * 300f, centre.y + d.y * 300f), TouchPhase.Ended);
    }

    /// <summary>A UI click or an animation event: calls the method of the scene's active object carrying the class.</summary>
    public static void Call(string classDotMethod)
    {
        string[] parts = classDotMethod.Split('.');
        Component target = Scenes.Find(parts[0]);
        if (Carried(target, parts[0])) FrameLoop.Call(target, parts[1]);
    }

    static bool Carried(Component target, string className)
    {
        if (target == null) Console.WriteLine("no object carries " + className);
        return target != null;
    }

    /// <summary>A contact, as physics would report it, from a collider with the tag, on the scene's active object carrying
    /// the class, else on a new one (one made for an earlier contact is not the scene's: the next contact meets the next of its kind).</summary>
    public static void Hit(string className, string tag)
    {
        Component target = Scenes.Find(className);
        if (target == null || !target.gameObject.activeInHierarchy || target.name == className) target = Scenes.Obstacle(className);
        if (Carried(target, className)) FrameLoop.SendTrigger(target.gameObject, Scenes.Collider(tag));
    }

    static void Screen()
    {
        foreach (Text t in FrameLoop.FindAll<Text>().Where(t => t.isActiveAndEnabled && t.text.Length > 0))
            Console.WriteLine("text " + t.name + ": " + t.text);
        foreach (string panel in Shown("Panel")) Console.WriteLine("panel " + panel);
        Console.WriteLine("buttons: " + string.Join(" ", Shown("Button")));
        PlayerController rider = FrameLoop.Find<PlayerController>();
        if (rider != null) Console.WriteLine("rider " + rider.transform.position);
    }

    /// <summary>The names of the scene's active objects (not blank placeholders) whose names end with the suffix.</summary>
    static IEnumerable<string> Shown(string suffix)
    {
        return FrameLoop.FindAll<Transform>().Select(t => t.gameObject).Where(g => g.activeInHierarchy && g.name.EndsWith(suffix) && !FrameLoop.IsPlaceholder(g)).Select(g => g.name);
    }
}
