// Stand-in for the Unity engine's static services: Time, Input, Application, Screen, PlayerPrefs (kept in
// a file under persistentDataPath), QualitySettings, Debug and JsonUtility. Plain state; the host sets input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        static float frameDelta;
        internal static bool fixedStep;
        public static float time { get; private set; }
        public static float timeScale { get; set; } = 1f;
        /// <summary>Scaled; inside FixedUpdate the fixed step, as in the engine.</summary>
        public static float deltaTime { get { return fixedStep ? FrameLoop.FixedTime * (timeScale > 0f ? 1f : 0f) : frameDelta; } }

        internal static void Advance(float frame) { frameDelta = frame * timeScale; time += frameDelta; }
        internal static void Reset() { time = 0f; frameDelta = 0f; timeScale = 1f; fixedStep = false; }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum KeyCode { None, Escape }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static Touch[] touches = new Touch[0];
        static KeyCode[] keys = new KeyCode[0];

        /// <summary>The host sets the touches and held keys of the next frame.</summary>
        public static void Set(Touch[] frameTouches, KeyCode[] heldKeys) { touches = frameTouches; keys = heldKeys; }

        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        public static bool GetKey(KeyCode key) { return keys.Contains(key); }
    }

    public enum RuntimePlatform { WindowsEditor, Android }
    public enum ScreenOrientation { Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight }

    public static class Application
    {
        public static string persistentDataPath { get; internal set; } = ".";
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// Always Android in this stub; Unity reports the platform the player actually runs on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static void OpenURL(string url) { FrameLoop.Print("OpenURL: " + url); }
        /// <summary>
        /// Only logs and raises the loop's quit flag, unlike Unity, which closes the player.
        /// </summary>
        public static void Quit() { FrameLoop.Print("Application.Quit"); FrameLoop.QuitRequested = true; }
    }

    public static class Screen
    {
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
        /// <summary>
        /// Fixed at 420 dpi and 1080 by 1920 here, where Unity reports the real screen.
        /// </summary>
        public static float dpi { get { return 420f; } }
        public static int width { get { return 1080; } }
        public static int height { get { return 1920; } }
    }

    /// <summary>The quality levels are the project's settings, which the host gives.</summary>
    public static class QualitySettings
    {
        static string[] levels = new string[0];
        static int level;
        public static string[] names { get { return levels; } }
        public static int GetQualityLevel() { return level; }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
        internal static void Set(string[] projectLevels) { levels = projectLevels; level = 0; }
    }

    public static class PlayerPrefs
    {
        class Store { public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>(); public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>(); }
        static Store store = new Store();

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        internal static void Reload()
        {
            store = File.Exists(FilePath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath)) : new Store();
        }

        public static int GetInt(string key, int defaultValue) { return store.ints.TryGetValue(key, out int v) ? v : defaultValue; }
        /// <summary>
        /// Writes the file on every set, unlike Unity, which keeps changes in memory until Save or
        /// quit.
        /// </summary>
        public static void SetInt(string key, int value) { store.ints[key] = value; Save(); }
        public static string GetString(string key, string defaultValue) { return store.strings.TryGetValue(key, out string v) ? v : defaultValue; }
        public static void SetString(string key, string value) { store.strings[key] = value; Save(); }
        public static void Save() { File.WriteAllText(FilePath, JsonSerializer.Serialize(store)); }
    }

    public static class Debug
    {
        public static void Log(object message) { FrameLoop.Print("Debug.Log: " + message); }
    }

    /// <summary>Maps public fields, as the engine's JsonUtility does.</summary>
    public static class JsonUtility
    {
        /// <summary>
        /// Public properties are written too, and private fields marked SerializeField are not,
        /// unlike Unity's JsonUtility.
        /// </summary>
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
        public static string ToJson(object obj) { return JsonSerializer.Serialize(obj, obj.GetType(), options); }
        public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, options); }
    }
}
