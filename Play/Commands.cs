// The start's typed commands: each drives the engine stand-in for some frames and returns the text
// screen (the scene, the time, what OnGUI drew and the GUITexture/GUIText/TextMesh contents).
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Commands
{
    /// <summary>A fresh engine with the scene table, prefs from a file (null: none), build index 0 loaded.</summary>
    public static void Start(string prefsPath, int? seed, int width = 480, int height = 320)
    {
        Engine.Reset();
        Screen.width = width;
        Screen.height = height;
        if (seed.HasValue) UnityEngine.Random.InitState(seed.Value);
        PlayerPrefs.Open(prefsPath);
        SceneTable.Register();
        Engine.LoadNow(Engine.SceneName(0));
    }

    private static readonly StringBuilder s_Loaded = new StringBuilder();

    /// <summary>Runs frames, noting each scene that loads on the way.</summary>
    public static void Frames(int count)
    {
        for (int i = 0; i < count && !Engine.QuitRequested; i++)
        {
            string before = Application.loadedLevelName;
            Engine.Frame();
            if (Application.loadedLevelName != before)
                s_Loaded.AppendFormat(CultureInfo.InvariantCulture, "-- {0} loaded at t={1:0.00}s\n", Application.loadedLevelName, Time.time).Append(Texts());
        }
    }

    /// <summary>Runs one typed command and returns the screen after it.</summary>
    public static string Run(string line)
    {
        var words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        string rest = string.Join(" ", words.Skip(1));
        switch (words[0])
        {
            case "look": break;
            case "click": return Click(words.Skip(1).ToArray(), rest) ?? "no button or texture \"" + rest + "\" on the screen\n" + Show();
            case "key": Input.Key(rest, false); Frames(1); break;
            case "hold": Input.Key(rest, true); Frames(1); break;
            case "release": Input.ReleaseKey(rest); Frames(1); break;
            case "tilt": Input.acceleration = new Vector3(Num(words[1]), Num(words[2]), Num(words[3])); Frames(1); break;
            case "wait": Frames((int)Math.Round(Num(words[1]) / Time.Frame)); break;
            case "objects": return Objects();
            default: return "commands: look, click NAME, click X Y, key K, hold K, release K, tilt X Y Z, wait SECONDS, objects, quit";
        }
        return Show();
    }

    private static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    /// <summary>Presses at a point (GUI coordinates, y down) for one frame, releases it the next, and shows one more.</summary>
    public static void ClickAt(float x, float y)
    {
        Input.Press(x, y);
        Frames(1);
        Input.Release();
        Frames(2);
    }

    private static string Click(string[] args, string name)
    {
        if (args.Length == 2 && float.TryParse(args[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
            && float.TryParse(args[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
        {
            ClickAt(x, y);
            return Show();
        }
        var shown = Shown().ToList();
        var target = shown.LastOrDefault(d => d.Text == name || d.Texture == name)
            ?? shown.LastOrDefault(d => (d.Text ?? "").IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0
                                     || (d.Texture ?? "").IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0);
        if (target == null) return null;
        ClickAt(target.Rect.x + target.Rect.width / 2, target.Rect.y + target.Rect.height / 2);
        return Show();
    }

    public static string Show()
    {
        var sb = new StringBuilder(s_Loaded.ToString());
        s_Loaded.Clear();
        sb.AppendFormat(CultureInfo.InvariantCulture, "== {0}  t={1:0.00}s ==\n", Application.loadedLevelName, Time.time);
        foreach (var d in Shown()) sb.Append("  ").Append(d).Append('\n');
        return sb.Append(Texts()).ToString();
    }

    /// <summary>What OnGUI drew last frame that has an area (a zero-size rect draws nothing).</summary>
    private static System.Collections.Generic.IEnumerable<Drawing> Shown() { return Engine.Drawn.Where(d => d.Rect.width > 0 && d.Rect.height > 0); }

    /// <summary>The GUITexture, GUIText and TextMesh contents of the active objects.</summary>
    private static string Texts()
    {
        var sb = new StringBuilder();
        foreach (var go in Engine.Live())
        {
            var gt = go.GetComponent<GUITexture>();
            if (gt && gt.enabled && gt.texture) sb.AppendFormat("  GUITexture {0}: {1}\n", go.name, gt.texture.name);
            var text = go.GetComponent<GUIText>();
            if (text && text.enabled) sb.AppendFormat("  GUIText {0}: \"{1}\"\n", go.name, text.text);
            var mesh = go.GetComponent<TextMesh>();
            if (mesh && (!go.renderer || go.renderer.enabled)) sb.AppendFormat("  TextMesh {0}: \"{1}\"\n", go.name, mesh.text);
        }
        return sb.ToString();
    }

    private static string Objects()
    {
        var sb = new StringBuilder();
        foreach (var go in Engine.Live())
            sb.AppendFormat("  {0} [{1}] {2}\n", go.name, go.tag, go.transform.position);
        return sb.ToString();
    }
}
