// Stand-in for the Unity engine (not Unity's code): scene loading by name or build index (the swap
// happens at the end of the frame), PlayerPrefs kept in a plain file, logging, yield instructions and
// the device settings the scripts write. OpenURL is printed and Quit is obeyed by the start.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        public static int targetFrameRate;
        /// <summary>True: the start plays the editor's part on a desktop (the scripts read the keys); false: as on the phone (tilt).</summary>
        public static bool isEditor = true;
        public static string loadedLevelName { get { return Engine.LoadedLevelName; } }
        public static void LoadLevel(string name) { Engine.Load(name); }
        public static void LoadLevel(int index) { Engine.Load(Engine.SceneName(index)); }
        public static AsyncOperation LoadLevelAsync(string name) { return Engine.Load(name); }
        public static AsyncOperation LoadLevelAsync(int index) { return Engine.Load(Engine.SceneName(index)); }
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
        public static void Quit() { Engine.QuitRequested = true; }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get { return isDone ? 1 : 0; } }
    }

    /// <summary>Fetches nothing (there is no network here): its texture is a blank placeholder.</summary>
    public sealed class WWW : AsyncOperation
    {
        public readonly Texture2D texture;
        /// <summary>Null: the placeholder stands for a finished fetch.</summary>
        public readonly string error;
        public WWW(string url) { texture = new Texture2D { name = url }; isDone = true; }
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();
        private static string s_Path;
        private static bool s_Dirty;

        /// <summary>Reads the prefs from a file and writes them back there (none: kept in memory only).</summary>
        public static void Open(string path)
        {
            s_Path = path;
            s_Values.Clear();
            if (path == null || !File.Exists(path)) return;
            foreach (var line in File.ReadAllLines(path))
            {
                var parts = line.Split('\t');
                if (parts.Length != 3) continue;
                if (parts[1] == "int") s_Values[parts[0]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
                else s_Values[parts[0]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
            }
        }

        internal static void Flush()
        {
            if (!s_Dirty || s_Path == null) return;
            File.WriteAllLines(s_Path, s_Values.Select(kv => kv.Key + "\t" + (kv.Value is int ? "int" : "float") + "\t" + Convert.ToString(kv.Value, CultureInfo.InvariantCulture)));
            s_Dirty = false;
        }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return s_Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key) { return s_Values.TryGetValue(key, out var v) && v is float f ? f : 0; }
        public static void SetInt(string key, int value) { s_Values[key] = value; s_Dirty = true; }
        public static void SetFloat(string key, float value) { s_Values[key] = value; s_Dirty = true; }
        public static void DeleteAll() { s_Values.Clear(); s_Dirty = true; }
    }

    public static class Debug
    {
        /// <summary>Where the log goes (the start: standard error).</summary>
        public static TextWriter Output = TextWriter.Null;
        public static void Log(object message) { Output.WriteLine(message); }
        public static void LogWarning(object message) { Output.WriteLine("warning: " + message); }
        public static void LogError(object message) { Output.WriteLine("error: " + message); }
    }

    public enum iPhoneScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, Landscape }

    public static class iPhoneSettings
    {
        public static iPhoneScreenOrientation screenOrientation;
        public static bool screenCanDarken = true;
        public static string systemVersion = "4.0";
    }

    public static class iPhoneKeyboard
    {
        public static bool autorotateToPortrait, autorotateToPortraitUpsideDown, autorotateToLandscapeLeft, autorotateToLandscapeRight;
    }

    public static class QualitySettings
    {
        public static int maxQueuedFrames;
    }
}

namespace UnityEngine.Internal
{
    internal static class Namespace { }
}
