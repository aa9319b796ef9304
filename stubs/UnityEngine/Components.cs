// Stand-in for the Unity engine (not Unity's code): the built-in components. They keep the values
// they are given; nothing is drawn or played. Animation plays clips for their length and fires the
// clip's events (timed messages); a Collider is a box from the position and scale for trigger overlaps.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Shader : Object
    {
        /// <summary>
        /// Gives a new shader with the asked name for any name, where Unity's Find gives null for a
        /// shader it cannot find.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Shader shader;
        public Texture mainTexture;
        public Vector2 mainTextureOffset, mainTextureScale = new Vector2(1, 1);
        internal Material Copy() { return (Material)MemberwiseClone(); }
        /// <summary>
        /// The property name is ignored and the main texture's offset changes; SetTextureScale
        /// below does likewise, where Unity sets the named property.
        /// </summary>
        public void SetTextureOffset(string propertyName, Vector2 offset) { mainTextureOffset = offset; }
        public void SetTextureScale(string propertyName, Vector2 scale) { mainTextureScale = scale; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class SkinnedMeshRenderer : Renderer { }
    public class MeshRenderer : Renderer { }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public float aspect = 1.5f;
        public static Camera main { get { return Engine.Live().Where(g => g.tag == "MainCamera").Select(g => g.camera).FirstOrDefault(c => c); } }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool isPlaying;
        public void Play() { isPlaying = true; }
        public void Pause() { isPlaying = false; }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public enum WrapMode { Default, Once }

    /// <summary>A clip: its length and the events it fires (method name at a time into the clip).</summary>
    public class AnimationClip
    {
        public string name;
        public float length;
        public List<KeyValuePair<float, string>> events = new List<KeyValuePair<float, string>>();
    }

    public class AnimationState
    {
        public WrapMode wrapMode;
    }

    public class Animation : Behaviour
    {
        internal bool m_Awoken;
        private string m_Playing;
        private float m_Until;
        public bool playAutomatically = true;
        public string clip;
        public Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
        private readonly Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();

        public AnimationState this[string name] { get { return m_States.TryGetValue(name, out var s) ? s : m_States[name] = new AnimationState(); } }
        public bool IsPlaying(string name) { return m_Playing == name && Time.time < m_Until; }
        public bool Play() { return Play(clip); }
        public bool Play(string name)
        {
            if (name == null) return false;
            m_Playing = name;
            clips.TryGetValue(name, out var c);
            m_Until = Time.time + (c != null ? c.length : 0);
            if (c != null) foreach (var e in c.events) Engine.AnimationEvent(gameObject, e.Value, e.Key);
            // Returns true even when no clip has this name, where Unity returns false for a clip
            // it cannot play.
            return true;
        }
    }

    public class ParticleEmitter : Component
    {
        public bool enabled = true;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        /// <summary>
        /// Defaults to true, where Unity's colliders start as non-triggers.
        /// </summary>
        public bool isTrigger = true;
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal bool Overlaps(Collider other)
        {
            Vector3 a = transform.position + center, b = other.transform.position + other.center;
            Vector3 ea = Extents(), eb = other.Extents();
            return System.Math.Abs(a.x - b.x) <= ea.x + eb.x && System.Math.Abs(a.y - b.y) <= ea.y + eb.y && System.Math.Abs(a.z - b.z) <= ea.z + eb.z;
        }
        private Vector3 Extents()
        {
            Vector3 s = transform.localScale;
            return new Vector3(System.Math.Abs(size.x * s.x), System.Math.Abs(size.y * s.y), System.Math.Abs(size.z * s.z)) * 0.5f;
        }
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Rect pixelInset;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public Font font;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }
}
