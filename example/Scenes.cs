// The host's scene builders: each scene's objects with the game's scripts, after JOBS.md's scene map,
// and the references a job follows from one script's object to another's, wired by the names the
// scripts give their fields. Everything else is left to the engine stand-in's scene-file part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    static readonly Assembly game = typeof(Loader).Assembly;
    static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
    static bool sessionStarted;
    // Chosen: the scene gives the coins' and the bomb's Rotator1 its speed, the scripts don't; half a turn a second.
    const float spin = 180f;

    public static void Register()
    {
        sessionStarted = false;
        FrameLoop.RegisterScene("PreScene0", PreScene0);
        FrameLoop.RegisterScene("PreScene1", PreScene1);
        FrameLoop.RegisterScene("Tutorial", Tutorial);
        FrameLoop.RegisterScene("Scene1", Scene1);
    }

    static void PreScene0()
    {
        if (!sessionStarted)
        {
            sessionStarted = true;
            foreach (Type t in new[] { typeof(LoadingVariables), typeof(BillingInit), typeof(TargetFramerate60), typeof(PauseHandler), typeof(AndroidBackButton) })
                FrameLoop.Persist(Make(t.Name, t));
        }
        Make("preScene0Controller", typeof(PreScene0Controller));
        Make("privacyPopUpPanel").SetActive(false);
        Wire();
    }

    static void PreScene1()
    {
        Make("preScene1Controller", typeof(PreScene1Controller), typeof(AudioSource));
        Wire();
    }

    static void Tutorial()
    {
        Make("tutorialController", typeof(Tutorial_Controller));
        Make("tutorialButtons", typeof(TutorialEndButton), typeof(TutorialRestartButton));
        Make("tutorialEndButton", typeof(Button));
        Make("tutorialRestartButton", typeof(Button));
        Wire();
    }

    static void Scene1()
    {
        GameObject player = Make("player", typeof(PlayerController), typeof(CharacterController));
        player.tag = "Player";
        // Chosen: the scene gives a ramp's lift, the scripts don't; against the rider's fall of 30 a second
        // squared, 12 lifts it about 2.3 high and lands it about 0.8 s later.
        player.GetComponent<PlayerController>().jumpSpeed = 12f;
        Make("loader", typeof(Loader));
        Loader loader = named["loader"].GetComponent<Loader>();
        loader.airplanePH = Make("AirplanePH");
        loader.bulletsPHArray = Enumerable.Range(0, 24).Select(i => Make("Bullet" + i + "PH")).ToArray();
        loader.bulletsMovingArray = new bool[24];
        loader.bulletsZVelocityArray = new float[24];
        GameObject coin = Prefab("coinPrefab", typeof(Coin1), typeof(Rotator1));
        coin.GetComponent<Coin1>().coinParent = coin.transform;
        coin.GetComponent<Rotator1>().rotateSpeed = spin;
        Prefab("jumprampPrefab").tag = "JumpTrigger";
        Prefab("car1Prefab", typeof(Car1Collision));
        Prefab("car2Prefab").tag = "WorldObjectMovingLane2";
        Prefab("golfCart1Prefab").tag = "WorldObjectMovingLane4";
        Make("mainCamera", typeof(CameraScript), typeof(Camera));
        Make("mainCameraDuplicate", typeof(CameraScriptDuplicate), typeof(Camera)).SetActive(false);
        Make("canvasLoading", typeof(CanvasLoadingController), typeof(Animator));
        Make("canvasOverlay", typeof(GraphicRaycaster));
        Make("startButton", typeof(StartButton), typeof(Button));
        Make("charSelectButton", typeof(Button), typeof(CharSelectorButton));
        Make("freeGiftButton", typeof(GiftButton));
        Make("watchAdButton", typeof(WatchAdButton));
        Make("IAPButton", typeof(IAPButton));
        Make("prizeMachineButton", typeof(TheClawButton), typeof(Button));
        Make("shopButton", typeof(DownloadButton));
        Make("rateUsButton", typeof(RateUsButton));
        Make("plusButton", typeof(Button));
        Make("coinStuff", typeof(CoinStuff));
        Make("coinText", typeof(CoinText), typeof(Text));
        Make("coinText1", typeof(CoinText1), typeof(Text));
        Make("scoreText", typeof(ScoreText), typeof(Text));
        Make("scoreText1", typeof(ScoreText1), typeof(Text));
        Make("bestScoreText", typeof(ScoreTextBest), typeof(Text));
        Make("bestScoreText1", typeof(ScoreTextBest1), typeof(Text));
        Make("coinsToGoText", typeof(CoinsToGoText), typeof(Text));
        Make("restartButton", typeof(RestartButton), typeof(Button), typeof(Animator));
        Make("gameOverPanel", typeof(GameOverPanelController), typeof(AudioSource)).SetActive(false);
        Make("secretUnlockCharInfoPanel").SetActive(false);
        PrizeMachineController prizeMachine = Make("prizeMachine", typeof(PrizeMachineController), typeof(AudioSource)).GetComponent<PrizeMachineController>();
        prizeMachine.gameObject.SetActive(false);
        prizeMachine.giftsArray = Row<Button>("gifts", 10, 90f);
        ScrollRectSnapController_CharSelect charSelect = Make("charSelectController", typeof(ScrollRectSnapController_CharSelect)).GetComponent<ScrollRectSnapController_CharSelect>();
        charSelect.buttonArray = Row<Button>("scrollPanel", 88, 150f);
        charSelect.nameTextArray = charSelect.buttonArray.Select(b => b.gameObject.AddComponent<Text>()).ToArray();
        charSelect.playerArray = Row<Transform>("players", 88, 0f).Select(t => t.gameObject).ToArray();
        charSelect.buttonArrayUnicycles = Row<Button>("unicycleScrollPanel", 3, 150f);
        charSelect.panelScrollDirection = Scroller(charSelect.buttonArray[0].transform.parent, 0f);
        charSelect.panelScrollDirectionUnicycles = Scroller(charSelect.buttonArrayUnicycles[0].transform.parent, -400f);
        charSelect.unicycleArray = Row<Transform>("unicycles", 3, 0f).Select(t => t.gameObject).ToArray();
        foreach (string button in new[] { "playButton", "buyButton", "questionMarkButton", "unicycleQuestionMarkButton" }) Make(button).SetActive(false);
        GameObject unicycleInfoPanel = Make("unicycleInfoPanel");
        foreach (string button in new[] { "unicycleInfoPanelCloseButton", "unicycleUnlockedCloseButton", "cashInCoinsForUnicycleButton", "buyUnicycleButton" }) Make(button).transform.SetParent(unicycleInfoPanel.transform, false);
        unicycleInfoPanel.SetActive(false);
        Make("scoreStuff", typeof(ScoreStuff)); // after the character select, whose Awake loads the unicycle choice that ScoreStuff's Awake reads
        Make("pigInfoPanel", typeof(PigInfoPanelController)).SetActive(false);
        Make("settingsButton", typeof(SettingsButton), typeof(Button));
        Make("settingsPanel", typeof(SettingsPanelController)).SetActive(false);
        Make("plusPanel", typeof(PlusPanelController)).SetActive(false);
        Make("unicycleSalesPitchPanel", typeof(UnicycleSalesPitchPanelController)).SetActive(false);
        Make("leaderboardButton", typeof(LeaderboardButton), typeof(Button));
        Make("screenshotButton", typeof(ScreenshotButton), typeof(Button));
        Make("restorePurchasesButton", typeof(RestorePurchasesButton), typeof(Button));
        Wire();
    }

    /// <summary>A scene object with the given components.</summary>
    static GameObject Make(string name, params Type[] components)
    {
        GameObject g = new GameObject(name);
        foreach (Type t in components) Add(g, t);
        named[name] = g;
        return g;
    }

    static Component Add(GameObject g, Type type) { return (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(g, null); }

    /// <summary>A prefab carrying the given scripts: not live, and answering for its art's engine components.</summary>
    static GameObject Prefab(string name, params Type[] components)
    {
        return FrameLoop.MakeAsset(FrameLoop.MakePlaceholder(Make(name, components)));
    }

    /// <summary>A row of objects with T under a named parent, spaced along x as a scroll panel's buttons are.</summary>
    static T[] Row<T>(string parentName, int count, float spacing) where T : Component, new()
    {
        GameObject parent = Make(parentName);
        T[] row = new T[count];
        for (int i = 0; i < count; i++)
        {
            GameObject g = new GameObject(parentName + i);
            g.transform.SetParent(parent.transform, false);
            ((RectTransform)g.transform).anchoredPosition = new Vector2(i * spacing, 0f);
            row[i] = g.GetComponent<T>() ?? g.AddComponent<T>();
        }
        return row;
    }

    /// <summary>A scroll view that a finger drags, on a row at a height from the screen's centre.</summary>
    static ScrollRect Scroller(Transform row, float y)
    {
        ((RectTransform)row).anchoredPosition = new Vector2(0f, y);
        ScrollRect scroller = row.gameObject.AddComponent<ScrollRect>();
        scroller.content = (RectTransform)row;
        return scroller;
    }

    /// <summary>Points each script's empty field at the object of the scene that has the field's name.</summary>
    static void Wire()
    {
        foreach (GameObject g in named.Values.ToArray())
            foreach (MonoBehaviour script in g.GetComponentsInChildren<MonoBehaviour>(true).Where(s => s.GetType().Assembly == game))
                for (Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.GetValue(script) != null || !named.TryGetValue(f.Name, out GameObject target)) continue;
                        if (f.FieldType == typeof(GameObject)) f.SetValue(script, target);
                        else if (typeof(Component).IsAssignableFrom(f.FieldType)) f.SetValue(script, Component(target, f.FieldType));
                    }
        named.Clear();
    }

    static Component Component(GameObject g, Type type)
    {
        Component c = (Component)typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(type).Invoke(g, null);
        return c == null && type.Assembly == typeof(GameObject).Assembly ? Add(g, type) : c;
    }

    /// <summary>The scene's active object carrying the class, else its first inactive one.</summary>
    public static Component Find(string className)
    {
        Type type = game.GetType(className);
        if (type == null) return null;
        List<Component> all = FrameLoop.FindAll(type);
        return all.FirstOrDefault(c => c.gameObject.activeInHierarchy) ?? all.FirstOrDefault();
    }

    /// <summary>An obstacle made from a blank prefab with the class, under a blank parent, and started (one frame) as the engine starts it before physics;
    /// none for a class the game doesn't have.</summary>
    public static Component Obstacle(string className)
    {
        Type type = game.GetType(className);
        if (type == null) return null;
        GameObject parent = FrameLoop.MakePlaceholder(new GameObject(className + "PH"));
        GameObject g = FrameLoop.MakePlaceholder(new GameObject(className));
        g.transform.SetParent(parent.transform, false);
        Component script = Add(g, type);
        if (type == typeof(Bomb1)) g.AddComponent<Rotator1>().rotateSpeed = spin; // the bomb spins, as a coin does
        FrameLoop.Place(parent);
        FrameLoop.Step();
        return script;
    }

    /// <summary>The collider that touches: the rider's for Player, else the scene's body with the tag (a pin still held
    /// for Bullet, else one driving toward the rider first), else a blank one with the tag under a blank parent.</summary>
    public static Collider Collider(string tag)
    {
        PlayerController player = FrameLoop.Find<PlayerController>();
        if (tag == "Player" && player != null) return player.GetComponent<CharacterController>();
        Rigidbody body = FrameLoop.FindAll<Rigidbody>().Where(r => r.gameObject.activeInHierarchy && r.CompareTag(tag)).OrderBy(r => tag == "Bullet" ? !r.isKinematic : r.velocity.z >= 0f).FirstOrDefault();
        if (body != null) return body.GetComponent<Collider>();
        GameObject parent = FrameLoop.MakePlaceholder(new GameObject(tag + "Parent"));
        GameObject g = FrameLoop.MakePlaceholder(new GameObject(tag));
        g.tag = tag;
        g.transform.SetParent(parent.transform, false);
        return g.GetComponent<BoxCollider>();
    }
}
