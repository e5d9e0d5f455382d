// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement): Time, Application,
// scenes, PlayerPrefs, Debug, Input and the cursor. The host sets the input for a frame.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        public static int frameCount { get; private set; }

        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
            unscaledTime += dt;
        }
        internal static void Reset() { timeScale = 1; deltaTime = unscaledDeltaTime = time = unscaledTime = 0; frameCount = 0; }
    }

    public static class Application
    {
        /// <summary>Every address opened, in order.</summary>
        public static readonly List<string> OpenedURLs = new List<string>();
        public static bool QuitRequested { get; private set; }

        public static int loadedLevel => Engine.currentScene;
        public static string loadedLevelName => Engine.currentScene >= 0 ? Engine.Scenes[Engine.currentScene] : "";
        public static void LoadLevel(int index) => Engine.RequestScene(index);
        public static void LoadLevel(string name) => Engine.RequestScene(Array.IndexOf(Engine.Scenes, name), name);
        /// <summary>
        /// Only adds the address to OpenedURLs and opens nothing, where Unity hands the address to
        /// the system to open.
        /// </summary>
        public static void OpenURL(string url) => OpenedURLs.Add(url);
        /// <summary>
        /// Only sets QuitRequested, and the game keeps running; a built Unity player closes.
        /// </summary>
        public static void Quit() => QuitRequested = true;
        internal static void Reset() { OpenedURLs.Clear(); QuitRequested = false; }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
        /// <summary>
        /// Does nothing here. Values stay only in the dictionary above for the life of the process,
        /// where Unity writes them to disk.
        /// </summary>
        public static void Save() { }
    }

    public static class Debug
    {
        public static void Log(object message) => Write(message?.ToString() ?? "Null");
        public static void LogError(object message)
        {
            Engine.Errors.Add(message?.ToString());
            Write("Error: " + message);
        }
        public static void LogException(Exception e) => LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        static void Write(string line) => Engine.Log.Add(line);
    }

    public enum KeyCode { None, Escape }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position, deltaPosition;
        public TouchPhase phase;
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static readonly HashSet<string> buttons = new HashSet<string>(), buttonsDown = new HashSet<string>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static Touch[] frameTouches = Array.Empty<Touch>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
        public static bool GetButton(string name) => buttons.Contains(name);
        public static bool GetButtonDown(string name) => buttonsDown.Contains(name);
        public static float GetAxis(string name) => axes.TryGetValue(name, out var v) ? v : 0f;
        public static Touch[] touches => frameTouches;
        public static int touchCount => frameTouches.Length;

        // The host's part: what the player does in the next frame.
        public static void PressKey(KeyCode key) { held.Add(key); down.Add(key); }
        public static void ReleaseKey(KeyCode key) { held.Remove(key); up.Add(key); }
        public static void PressButton(string name) { buttons.Add(name); buttonsDown.Add(name); }
        public static void ReleaseButton(string name) => buttons.Remove(name);
        public static void SetAxis(string name, float value) => axes[name] = value;
        public static void SetTouches(params Touch[] t) => frameTouches = t;

        internal static void EndFrame() { down.Clear(); up.Clear(); buttonsDown.Clear(); frameTouches = Array.Empty<Touch>(); }
        internal static void Reset() { EndFrame(); held.Clear(); buttons.Clear(); axes.Clear(); }
    }

    public enum CursorLockMode { None, Locked, Confined }

    public static class Cursor
    {
        /// <summary>
        /// Nothing in this stub reads visible or lockState, so setting them has no effect; in Unity
        /// they show, hide or lock the system cursor.
        /// </summary>
        public static bool visible = true;
        public static CursorLockMode lockState;
    }

    public class WWW
    {
        public static string EscapeURL(string s) => Uri.EscapeDataString(s).Replace("%20", "+");
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
        public string name;
    }

    public static class SceneManager
    {
        public static void LoadScene(int index) => Engine.RequestScene(index);
        public static void LoadScene(string name) => Engine.RequestScene(Array.IndexOf(Engine.Scenes, name), name);
        public static AsyncOperation LoadSceneAsync(int index) =>
            Engine.InBuild(index) ? Engine.pendingAsync = new AsyncOperation { sceneIndex = index } : null;
        public static Scene GetActiveScene() => new Scene { buildIndex = Engine.currentScene, name = Application.loadedLevelName };
    }
}
