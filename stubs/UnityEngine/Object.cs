// Stand-in for the Unity engine (not Unity's code): objects, components and transforms, written
// from what the game's scripts call. Destroyed objects compare equal to null and convert to false.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string m_Name = "";
        internal bool m_Destroyed;

        public virtual string name { get { return m_Name; } set { m_Name = value; } }

        public static implicit operator bool(Object o) { return !(o is null) && !o.m_Destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = !a, bNull = !b;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        /// <summary>
        /// Gives the bare name, unlike Unity, which adds the type in brackets after it.
        /// </summary>
        public override string ToString() { return name; }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Clone(original, position, rotation); }
        public static void Destroy(Object obj) { Engine.Destroy(obj); }
        public static void DontDestroyOnLoad(Object target) { Engine.Keep(target); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_Active = true;
        public string tag = "Untagged";
        public readonly Transform transform;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Engine.Add(this);
        }

        internal void Attach(Component c) { c.m_GameObject = this; m_Components.Add(c); }

        public bool active { get { return m_Active; } set { SetActive(value); } }
        /// <summary>Active itself and under active parents.</summary>
        public bool activeInHierarchy { get { return m_Active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        public void SetActive(bool value)
        {
            m_Active = value;
            if (value) Engine.Wake(this);
        }

        public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            Attach(c);
            Engine.Wake(this);
            return c;
        }

        public Component GetComponent(Type type) { return m_Components.FirstOrDefault(c => type.IsInstanceOfType(c) && c); }
        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
        public Component GetComponent(string type) { return m_Components.FirstOrDefault(c => c.GetType().Name == type && c); }
        public Component GetComponentInChildren(Type type)
        {
            if (!activeInHierarchy) return null;
            var c = GetComponent(type);
            if (c) return c;
            foreach (var child in transform.m_Children)
            {
                c = child.gameObject.GetComponentInChildren(type);
                if (c) return c;
            }
            return null;
        }
        public IEnumerable<Component> components { get { return m_Components.Where(c => c).ToList(); } }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public GameObject gameObject { get { return this; } }

        public void SendMessage(string methodName) { Engine.Send(this, methodName, null, false); }
        public void SendMessage(string methodName, object value) { Engine.Send(this, methodName, value, false); }
        public void BroadcastMessage(string methodName, object value) { Engine.Send(this, methodName, value, true); }

        public static GameObject Find(string name)
        {
            // Only the last path segment is kept, so the parent names in a path are never checked,
            // unlike Unity, which follows the path down the hierarchy.
            if (name.Contains("/")) name = name.Substring(name.LastIndexOf('/') + 1);
            return Engine.Live().FirstOrDefault(g => g.name == name);
        }
        public static GameObject FindWithTag(string tag) { return Engine.Live().FirstOrDefault(g => g.tag == tag); }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.Live().Where(g => g.tag == tag).ToArray(); }
    }

    public class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject.transform; } }
        public override string name { get { return m_GameObject.name; } set { m_GameObject.name = value; } }
        public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }

        public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
        public T GetComponent<T>() where T : Component { return m_GameObject.GetComponent<T>(); }
        public Component GetComponent(string type) { return m_GameObject.GetComponent(type); }
        public Component GetComponentInChildren(Type type) { return m_GameObject.GetComponentInChildren(type); }

        public Renderer renderer { get { return m_GameObject.renderer; } }
        public AudioSource audio { get { return m_GameObject.audio; } }
        public Animation animation { get { return m_GameObject.animation; } }
        public GUITexture guiTexture { get { return m_GameObject.guiTexture; } }
        public GUIText guiText { get { return m_GameObject.guiText; } }
        public Collider collider { get { return m_GameObject.collider; } }
        public ParticleEmitter particleEmitter { get { return m_GameObject.particleEmitter; } }
        public Camera camera { get { return m_GameObject.camera; } }

        public void SendMessage(string methodName) { m_GameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { m_GameObject.SendMessage(methodName, value); }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field, so changing it calls nothing, unlike Unity, where enabling or disabling a
        /// MonoBehaviour runs OnEnable or OnDisable.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken, m_Started;

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
        public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine((IEnumerator)Engine.Call(this, methodName, null)); }
        public void Invoke(string methodName, float time) { Engine.Later(this, methodName, time); }
        public static void print(object message) { Debug.Log(message); }
    }

    public enum Space { World, Self }

    public class Transform : Component
    {
        internal readonly List<Transform> m_Children = new List<Transform>();
        private Transform m_Parent;
        private Vector3 m_Position;
        /// <summary>
        /// Setting rotation neither turns nor moves the children, unlike Unity, where children turn
        /// with their parent; only position passes changes down.
        /// </summary>
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        /// <summary>World position; moving a transform moves its children with it.</summary>
        public Vector3 position
        {
            get { return m_Position; }
            set
            {
                Vector3 delta = value - m_Position;
                m_Position = value;
                foreach (var child in m_Children) child.position += delta;
            }
        }
        public Transform parent
        {
            get { return m_Parent; }
            set
            {
                if (m_Parent) m_Parent.m_Children.Remove(this);
                m_Parent = value;
                if (value) value.m_Children.Add(this);
            }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 up { get { return rotation * Vector3.up; } }

        public void Translate(Vector3 translation) { Translate(translation, Space.Self); }
        public void Translate(Vector3 translation, Space relativeTo)
        {
            position += relativeTo == Space.Self ? rotation * translation : translation;
        }

        public void Rotate(Vector3 eulerAngles) { rotation = rotation * Quaternion.Euler(eulerAngles); }
    }
}
