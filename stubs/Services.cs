// Stand-in for Unity's engine services: Time, Debug, Screen, Input and touches, the orthographic
// Camera, Application, PlayerPrefs (kept in a file), Resources (the assets the player registers)
// and UnityException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>A fixed step: every frame lasts 0.02 s.</summary>
        public static float deltaTime { get { return 0.02f; } }
        public static float time { get; internal set; }
    }

    public static class Debug
    {
        internal static readonly List<string> messages = new List<string>();

        public static void Log(object message) { Write(message == null ? "Null" : message.ToString()); }

        public static void LogError(object message) { Write("Error: " + message); }

        public static void LogException(Exception exception)
        {
            Host.Exceptions.Add(exception);
            Write(exception.GetType().Name + ": " + exception.Message + "\n" + exception.StackTrace);
        }

        static void Write(string text)
        {
            Console.Error.WriteLine(text);
            messages.Add(text);
        }
    }

    public static class Screen
    {
        public static int width { get { return 800; } }
        public static int height { get { return 1280; } }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }
        public static Touch[] touches { get; internal set; } = new Touch[0];
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
    }

    /// <summary>An orthographic camera: orthographicSize world units from the centre to the top
    /// edge of the screen.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main
        {
            get
            {
                GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
                return go == null ? null : go.GetComponent<Camera>();
            }
        }

        float UnitsPerPixel { get { return 2 * orthographicSize / Screen.height; } }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / UnitsPerPixel + Screen.width / 2f, (p.y - c.y) / UnitsPerPixel + Screen.height / 2f, p.z - c.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * UnitsPerPixel, c.y + (p.y - Screen.height / 2f) * UnitsPerPixel, c.z + p.z);
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get { return Host.activeScene; } }
    }

    /// <summary>Saved in the file named by PLAYERPREFS_PATH, else in the user's home folder; read at
    /// first use. Missing keys read as 0 and "".</summary>
    public static class PlayerPrefs
    {
        class Store
        {
            public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
        }

        static Store store;

        static string Path
        {
            get
            {
                return Environment.GetEnvironmentVariable("PLAYERPREFS_PATH")
                    ?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".gra-playerprefs.json");
            }
        }

        static Store Data
        {
            get
            {
                if (store == null)
                    store = File.Exists(Path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(Path)) : new Store();
                return store;
            }
        }

        internal static void Forget() { store = null; }

        public static int GetInt(string key) { int v; return Data.Ints.TryGetValue(key, out v) ? v : 0; }
        public static void SetInt(string key, int value) { Data.Ints[key] = value; }
        public static string GetString(string key) { string v; return Data.Strings.TryGetValue(key, out v) ? v : ""; }
        public static void SetString(string key, string value) { Data.Strings[key] = value; }
        public static void Save() { File.WriteAllText(Path, JsonSerializer.Serialize(Data)); }
    }

    public static class Resources
    {
        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset;
            return Host.assets.TryGetValue(path, out asset) && systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }
    }

    public class UnityException : Exception { }
}
