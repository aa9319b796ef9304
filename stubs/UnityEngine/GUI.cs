// Stand-in for the Unity engine (not Unity's code): immediate-mode GUI and the art types. Nothing is
// drawn: each repaint's buttons, labels, textures and sliders are kept for the start's text screen,
// and a button or slider answers the MouseDown/MouseUp events that a typed click queues.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width = 64, height = 64;
    }

    public class Texture2D : Texture
    {
        /// <summary>A blank placeholder: every pixel is opaque white.</summary>
        public Color GetPixel(int x, int y) { return Color.white; }
    }

    public class Font : Object { }

    public class GUIStyleState
    {
        public Color textColor = Color.black;
        public Texture2D background;
    }

    public class GUIStyle
    {
        public string name = "";
        public Font font;
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUISkin : Object
    {
        public GUIStyle label = new GUIStyle { name = "label" };
        public GUIStyle button = new GUIStyle { name = "button" };
        /// <summary>A placeholder skin has no custom styles: each name gets a plain style of that name.</summary>
        public GUIStyle GetStyle(string styleName) { return new GUIStyle { name = styleName }; }
    }

    public static class GUI
    {
        private static readonly Stack<Vector2> s_Groups = new Stack<Vector2>();
        internal static Vector2? s_PressPoint;
        private static GUISkin s_Skin;

        public static GUISkin skin { get { return s_Skin ? s_Skin : (s_Skin = new GUISkin { name = "default skin" }); } set { s_Skin = value; } }

        internal static void BeginPass() { s_Groups.Clear(); }

        private static Rect Absolute(Rect r)
        {
            foreach (var g in s_Groups) { r.x += g.x; r.y += g.y; }
            return r;
        }

        private static void Draw(string kind, Rect r, string text, Texture texture)
        {
            if (Event.current == null || Event.current.type != EventType.Repaint) return;
            Engine.Drawing.Add(new Drawing { Kind = kind, Rect = Absolute(r), Text = text, Texture = texture ? texture.name : null });
        }

        private static bool Hit(Rect r, Vector2 p) { return Absolute(r).Contains(p); }

        public static void Label(Rect position, string text) { Draw("label", position, text, null); }
        public static void Label(Rect position, string text, GUIStyle style) { Draw("label", position, text, null); }
        public static void Label(Rect position, Texture image) { Draw("label", position, null, image); }
        public static void Label(Rect position, Texture image, GUIStyle style) { Draw("label", position, null, image); }

        public static void DrawTexture(Rect position, Texture image) { if (image) Draw("texture", position, null, image); }

        public static bool Button(Rect position, string text) { return Button(position, text, null, skin.button); }
        public static bool Button(Rect position, string text, GUIStyle style) { return Button(position, text, null, style); }
        public static bool Button(Rect position, Texture image, GUIStyle style) { return Button(position, null, image, style); }

        /// <summary>True on the MouseUp of a press that went down and came up inside the button.</summary>
        private static bool Button(Rect position, string text, Texture image, GUIStyle style)
        {
            if (!image && string.IsNullOrWhiteSpace(text)) { image = style != null ? style.normal.background : null; if (!image && style != null && style.name != "") text = style.name; }
            Draw("button", position, text, image);
            var e = Event.current;
            if (e == null) return false;
            if (e.type == EventType.MouseDown && Hit(position, e.mousePosition)) s_PressPoint = e.mousePosition;
            return e.type == EventType.MouseUp && s_PressPoint.HasValue && Hit(position, s_PressPoint.Value) && Hit(position, e.mousePosition);
        }

        /// <summary>A press inside the slider sets its value from where it went down.</summary>
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            var e = Event.current;
            if (e != null && e.type == EventType.MouseDown && Hit(position, e.mousePosition))
            {
                Rect r = Absolute(position);
                value = leftValue + (e.mousePosition.x - r.x) / r.width * (rightValue - leftValue);
            }
            Draw("slider", position, value.ToString("0.00"), null);
            return value;
        }

        public static void BeginGroup(Rect position) { s_Groups.Push(new Vector2(position.x, position.y)); }
        public static void EndGroup() { if (s_Groups.Count > 0) s_Groups.Pop(); }
    }
}
