// Stand-in for the game engine's runtime services: Time, PlayerPrefs, Debug, Application and
// scene state, Input set by the host, quality and audio settings.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
        public static float unscaledDeltaTime;
        public static float time;
        public static float unscaledTime;
        public static float fixedDeltaTime = 0.02f;

        internal static void Advance(float seconds)
        {
            unscaledDeltaTime = seconds;
            unscaledTime += seconds;
            // deltaTime is the scaled step with no upper limit, so a 1 s step passes through
            // whole. Unity caps deltaTime at Time.maximumDeltaTime.
            deltaTime = seconds * timeScale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            timeScale = 1; deltaTime = 0; unscaledDeltaTime = 0; time = 0; unscaledTime = 0;
        }
    }

    /// <summary>Saved values, kept for the process. A missing key reads 0, 0 or "".</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out var v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0) { return values.TryGetValue(key, out var v) && v is float f ? f : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out var v) && v is string s ? s : defaultValue; }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteAll() { values.Clear(); }
    }

    public static class Debug
    {
        public static readonly Logger unityLogger = new Logger();
        public static void Log(object message) { if (unityLogger.logEnabled) Console.WriteLine(message); }
    }

    public class Logger { public bool logEnabled = true; }

    public static class Application
    {
        /// <summary>What the scripts asked of the device: the URLs opened and the quit requests.</summary>
        public static readonly List<string> OpenedURLs = new List<string>();
        public static int QuitRequests;

        public static string streamingAssetsPath = System.IO.Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        public static int loadedLevel { get { return SceneManager.GetActiveScene().buildIndex; } }
        public static string loadedLevelName { get { return SceneManager.GetActiveScene().name; } }

        public static void LoadLevel(int index) { SceneManager.LoadScene(index); }
        public static void Quit() { QuitRequests++; }
        public static void OpenURL(string url) { OpenedURLs.Add(url); }

        internal static void Reset() { OpenedURLs.Clear(); QuitRequests = 0; }
    }

    public enum KeyCode { None, Escape }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    /// <summary>Keys and touches the host sets for the next frame; they clear when it ends.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
        static Touch[] touches = new Touch[0];

        public static void PressKey(KeyCode key) { down.Add(key); }
        public static void ReleaseKey(KeyCode key) { up.Add(key); }
        public static void SetTouches(params Touch[] current) { touches = current; }

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }

        internal static void EndFrame() { down.Clear(); up.Clear(); touches = new Touch[0]; }
        internal static void Reset() { EndFrame(); }
    }

    public static class QualitySettings
    {
        internal static int level;
        public static void SetQualityLevel(int index) { level = index; }
        public static int GetQualityLevel() { return level; }
    }

    public static class AudioListener
    {
        public static float volume = 1;
        public static bool pause;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    /// <summary>The loaded scene. Loading destroys every object not kept by DontDestroyOnLoad.</summary>
    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene() { return active; }
        public static void LoadScene(int index) { Engine.RequestLoad(index); }

        internal static void SetActive(int index, string name) { active = new Scene { buildIndex = index, name = name }; }
        internal static void Reset() { active = new Scene { name = "" }; }
    }
}
