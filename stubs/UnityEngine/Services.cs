// Stand-in for the Unity engine (UnityEngine): time, screen, input set by the host each frame,
// the application, PlayerPrefs kept in memory, the debug log and Resources.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get { return (float)Engine.Now; } }
        public static float deltaTime { get { return (float)Engine.FrameTime; } }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1080 by 1920 and writable in this stub; in Unity, Screen.width and
        /// Screen.height are read-only and report the real display size.
        /// </summary>
        public static int width = 1080;
        public static int height = 1920;
    }

    public enum KeyCode { None, Escape, LeftArrow, RightArrow }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        static bool held, wasHeld;
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static readonly List<Touch> activeTouches = new List<Touch>();

        public static Vector3 mousePosition;
        public static Touch[] touches { get { return activeTouches.ToArray(); } }
        public static int touchCount { get { return activeTouches.Count; } }

        /// <summary>
        /// Only button 0 can ever be held in this stub, so buttons 1 and 2 always give false,
        /// unlike Unity, which reports the right and middle buttons too.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && held; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && held && !wasHeld; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && !held && wasHeld; }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

        static void SetTouch(Vector2 position, TouchPhase phase)
        {
            activeTouches.Clear();
            if (Application.platform == RuntimePlatform.Android)
                activeTouches.Add(new Touch { position = position, phase = phase });
        }

        /// <summary>Host: presses the mouse (and on Android a finger) at a screen point.</summary>
        public static void Press(Vector2 screenPoint)
        {
            mousePosition = screenPoint;
            held = true;
            SetTouch(screenPoint, TouchPhase.Began);
        }

        /// <summary>Host: moves the held mouse or finger to a screen point.</summary>
        public static void Move(Vector2 screenPoint)
        {
            mousePosition = screenPoint;
            SetTouch(screenPoint, TouchPhase.Moved);
        }

        /// <summary>Host: lifts the mouse or finger where it is.</summary>
        public static void Release()
        {
            held = false;
            SetTouch(mousePosition, TouchPhase.Ended);
        }

        /// <summary>Host: a key goes down in the next frame.</summary>
        public static void PressKey(KeyCode key) { keysDown.Add(key); }

        internal static void EndFrame()
        {
            wasHeld = held;
            keysDown.Clear();
            for (int i = activeTouches.Count - 1; i >= 0; i--)
            {
                if (activeTouches[i].phase == TouchPhase.Ended) activeTouches.RemoveAt(i);
                else activeTouches[i] = new Touch { position = activeTouches[i].position, phase = TouchPhase.Stationary };
            }
        }

        internal static void Clear()
        {
            held = wasHeld = false;
            keysDown.Clear();
            activeTouches.Clear();
            mousePosition = Vector3.zero;
        }
    }

    public enum RuntimePlatform { WindowsEditor, OSXPlayer, IPhonePlayer, Android }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.WindowsEditor;
        public static string loadedLevelName = string.Empty;

        public static void LoadLevel(string name) { Engine.pendingScene = name; }

        /// <summary>
        /// Prints the address instead of opening it, unlike Unity, which hands it to the system
        /// browser or app.
        /// </summary>
        public static void OpenURL(string url) { SceneManager.Print("OpenURL: " + url); }

        public static void Quit() { SceneManager.Print("Application.Quit"); }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Held only in memory; unlike Unity, which stores prefs on disk by itself, nothing
        /// outlives a session here unless the host calls Save and Load.
        /// </summary>
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static float GetFloat(string key, float defaultValue = 0) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }

        /// <summary>Host: reads the prefs a former session saved, one "key, type, value" line each.</summary>
        public static void Load(string path)
        {
            values.Clear();
            if (!File.Exists(path)) return;
            foreach (string[] parts in File.ReadAllLines(path).Select(l => l.Split('\t')).Where(p => p.Length == 3))
            {
                if (parts[1] == "int") values[parts[0]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
                else values[parts[0]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
            }
        }

        /// <summary>Host: writes the prefs for the next session.</summary>
        public static void Save(string path)
        {
            File.WriteAllLines(path, values.Select(p => p.Key + "\t" + (p.Value is int ? "int" : "float") + "\t"
                + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
        }
    }

    public static class Debug
    {
        public static void Log(object message) { SceneManager.Print(Convert.ToString(message, CultureInfo.InvariantCulture)); }
        public static void LogError(object message) { SceneManager.Print("Error: " + message); }
    }

    public static class Resources
    {
        static readonly List<KeyValuePair<string, Object>> assets = new List<KeyValuePair<string, Object>>();

        public static T Load<T>(string path) where T : Object
        {
            return assets.Where(a => a.Key == path).Select(a => a.Value).OfType<T>().FirstOrDefault();
        }

        /// <summary>Host: registers an asset under the name the scripts load it by; names are kept apart by type.</summary>
        public static void Add(string path, Object asset)
        {
            assets.RemoveAll(a => a.Key == path && a.Value.GetType() == asset.GetType());
            assets.Add(new KeyValuePair<string, Object>(path, asset));
        }
    }
}
