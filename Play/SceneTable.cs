// The scene table: stands in for the Unity scenes and prefabs, which are not written. For each scene,
// its objects, their scripts, tags and colliders, and the Inspector numbers the scripts need. Art is a
// blank placeholder named after its field.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class SceneTable
{
    /// <summary>Build order: 0 Logo, 1 Loading, 2 SkinMode, then the rest by name.</summary>
    public static readonly string[] BuildOrder =
    {
        "Logo", "Loading", "SkinMode", "ClassicalLevel", "HighScore_Classical",
        "Level_01", "Level_02", "Level_03", "Level_04", "Level_05", "Level_06",
        "LocalHighScore_01", "LocalHighScore_02", "LocalHighScore_03", "LocalHighScore_04", "LocalHighScore_05", "LocalHighScore_06",
        "MainMenu", "MainMenu_01", "MainMenu_02", "MainMenu_03", "MainMenu_04", "MainMenu_05", "MainMenu_06", "MainMenu_Classical",
        "Setting", "Shop", "Story",
    };

    private static readonly Dictionary<string, Action> s_Builders = new Dictionary<string, Action>
    {
        ["Logo"] = () =>
        {
            Make("Logo").Add<Logo>(s => s.WaitSeconds = 2).Add<GUITexture>(s => s.texture = Blank("logo"));
            Make("InitData").Add<InitData>();
        },
        ["Loading"] = () => Make("Loading").Add<Loading>(s => s.WaitSeconds = 2).Add<GUITexture>(s => s.texture = Blank("loading")),
        ["MainMenu"] = () =>
        {
            Make("Globle").Add<Globle>().Add<Globle_Menu>();
            var music = Make("BackgroundMusic").Add<AudioSource>().Add<BackgroundMusic>();
            Make("Menu_UI").Add<AudioSource>().Add<Menu_UI>(s =>
            {
                s.AudioResource = music;
                s.NormalPosition_X = 0.3f; s.NormalPosition_Y = 0.35f; s.NormalWidth = 300; s.NormalHeight = 80;
                s.ClassicalPosition_X = 0.3f; s.ClassicalPosition_Y = 0.55f; s.ClassicalWidth = 300; s.ClassicalHeight = 80;
                s.OpenFeintPosition_X = 0.3f; s.OpenFeintPosition_Y = 0.72f; s.OpenFeintWidth = 300; s.OpenFeintHeight = 80;
                s.SoundPosition_X = 0.85f; s.SoundPosition_Y = 0.05f; s.SoundWidth = 100; s.SoundHeight = 100;
                s.LoadingPosition_Y = 0.4f; s.LoadingWidth = 300; s.LoadingHeight = 80;
            });
            Make("Menu").Add<Menu>().Add<isAdShow>();
        },
        ["Story"] = () =>
        {
            var pages = new[] { Blank("tex_Story[0]"), Blank("tex_Story[1]"), Blank("tex_Story[2]"), Blank("tex_Story[3]") };
            Make("Story").Add<GUITexture>(s => s.texture = pages[0]).Add<Story>(s => { s.tex_Story = pages; s.ShowTipTime = 3; });
        },
        ["Setting"] = () => Make("Setting").Add<Setting>(),
    };

    private static readonly List<GameObject> s_Made = new List<GameObject>();

    public static void Register()
    {
        foreach (var name in BuildOrder)
        {
            s_Builders.TryGetValue(name, out var build);
            Engine.Scene(name, () =>
            {
                s_Made.Clear();
                build?.Invoke();
                foreach (var go in s_Made) foreach (var c in go.components) Art(c);
            });
        }
    }

    // ---- helpers for the blocks above ----
    private static GameObject Make(string name, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        s_Made.Add(go);
        return go;
    }

    private static Texture2D Blank(string name) { return new Texture2D { name = name }; }

    /// <summary>An object kept out of the scene for Instantiate.</summary>
    private static GameObject Prefab(string name, string tag = "Untagged") { return Engine.Prefab(Make(name, tag)); }

    private static GameObject Add<T>(this GameObject go, Action<T> set = null) where T : Component, new()
    {
        var c = go.AddComponent<T>();
        set?.Invoke(c);
        return go;
    }

    private static readonly Type[] s_ArtTypes = { typeof(Texture), typeof(Texture2D), typeof(Font), typeof(AudioClip), typeof(GUISkin) };

    /// <summary>Every art field the scene left empty gets a blank placeholder named after the field.</summary>
    private static void Art(Component c)
    {
        foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            if (Array.IndexOf(s_ArtTypes, f.FieldType) >= 0 && !(f.GetValue(c) as UnityEngine.Object))
            {
                var art = (UnityEngine.Object)Activator.CreateInstance(f.FieldType == typeof(Texture) ? typeof(Texture2D) : f.FieldType);
                art.name = f.Name;
                f.SetValue(c, art);
            }
    }
}
