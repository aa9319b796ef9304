using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Starts the program afresh for a test: the game's static fields are put back as they were at the
/// first start (as in a new process), then the engine, the scene table and empty prefs.
/// </summary>
public static class Fresh
{
    private static List<(FieldInfo, object)> s_Statics;

    public static void Start(int seed = 1)
    {
        var fields = typeof(Globle).Assembly.GetTypes()
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => !f.IsLiteral && !f.IsInitOnly);
        if (s_Statics == null) s_Statics = fields.Select(f => (f, Copy(f.GetValue(null)))).ToList();
        else foreach (var (f, v) in s_Statics) f.SetValue(null, Copy(v));
        Commands.Start(null, seed);
    }

    /// <summary>A fresh start with the given prefs (key, value, key, value...), then straight into a scene.</summary>
    public static string Scene(string name, params object[] prefs)
    {
        Start();
        for (int i = 0; i < prefs.Length; i += 2) PlayerPrefs.SetInt((string)prefs[i], (int)prefs[i + 1]);
        Application.LoadLevel(name);
        Commands.Frames(2);
        return Commands.Show();
    }

    private static object Copy(object v) { return v is Array a ? a.Clone() : v; }
}
