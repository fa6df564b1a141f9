// Stand-in for the Unity engine (not Unity's code): objects, components, transforms and coroutines,
// written from what the game's scripts call. A destroyed object compares equal to null, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);
        public override bool Equals(object o) => o is Object u ? this == u : o == null && destroyed;
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        /// <summary>Copies original (a prefab or a scene object) with its children into the scene.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
            => Engine.Instantiate(original, position, rotation);
        /// <summary>Destroys obj at the end of the frame.</summary>
        public static void Destroy(Object obj) => Destroy(obj, 0);
        /// <summary>Destroys obj t seconds of game time from now.</summary>
        public static void Destroy(Object obj, float t)
        {
            if (obj) Engine.doomed.Add((obj, Engine.time + t));
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, inScene;
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject(string name = "New Game Object") : this(name, true) { }
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            Attach(new Transform());
            if (inScene) Engine.Enter(this, false);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parentT == null || transform.parentT.gameObject.activeInHierarchy);
        /// <summary>
        /// Only the flag changes: a behaviour that has not woken gets Awake at the next frame,
        /// while Unity calls it inside SetActive(true).
        /// </summary>
        public void SetActive(bool value) => active = value;

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t && !c.destroyed) return t;
            return default;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            Attach(c);
            if (c is MonoBehaviour b && inScene) Engine.Added(b);
            return c;
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            if (c is Transform t)
            {
                if (transform != null)
                {
                    t.localPos = transform.localPos;
                    t.parentT = transform.parentT;
                    t.children.AddRange(transform.children);
                    foreach (Transform ch in t.children) ch.parentT = t;
                    t.parentT?.children.Replace(transform, t);
                    components.Remove(transform);
                }
                transform = t;
                components.Insert(0, t);
            }
            else components.Add(c);
        }

        /// <summary>The first active object in the scene with this tag.</summary>
        public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
        /// <summary>
        /// Any tag string is accepted, and one that matches nothing gives null, while Unity throws
        /// for a tag not defined in the project.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
        /// <summary>The active objects in the scene with this tag.</summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.scene.Where(g => g.tag == tag && !g.destroyed && g.activeInHierarchy).ToArray();
    }

    static class ListExt
    {
        internal static void Replace<T>(this List<T> l, T a, T b) { int i = l.IndexOf(a); if (i >= 0) l[i] = b; }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;
        /// <summary>Runs routine to its first yield now; the engine resumes it on later frames.</summary>
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;
        internal int lastFrame;
        internal bool done;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>Position and rotation (about z); children follow their parent (scale is not passed on).</summary>
    public class Transform : Component
    {
        [NonSerialized] internal Transform parentT;
        [NonSerialized] internal List<Transform> children = new List<Transform>();
        internal Vector3 localPos;
        internal Quaternion localRot;
        internal Vector3 scale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get => parentT == null ? localPos : parentT.position + parentT.rotation * localPos;
            set => localPos = parentT == null ? value : Quaternion.Euler(0, 0, -parentT.rotation.angle) * (value - parentT.position);
        }
        public Quaternion rotation
        {
            get => parentT == null ? localRot : parentT.rotation * localRot;
            set => localRot = parentT == null ? value : Quaternion.Euler(0, 0, value.angle - parentT.rotation.angle);
        }
        public Quaternion localRotation { get => localRot; set => localRot = value; }
        public Vector3 eulerAngles => rotation.eulerAngles;
        public Vector3 up { get => rotation * Vector3.up; set => rotation = Quaternion.UpTo(value); }
        public Vector3 localScale { get => scale; set => scale = value; }

        /// <summary>Moves along the object's own (rotated) axes.</summary>
        public void Translate(Vector3 v) => position += rotation * v;
        /// <summary>
        /// Only z is applied; x and y are ignored, unlike Unity, which rotates about all three
        /// axes.
        /// </summary>
        public void Rotate(float x, float y, float z) => localRot.angle += z;
        public Transform GetChild(int i) => children[i];

        /// <summary>Setting it keeps the world position; a child of a prefab leaves the scene with it.</summary>
        public Transform parent
        {
            get => parentT;
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                parentT?.children.Remove(this);
                parentT = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
                if (value != null && !value.gameObject.inScene && gameObject.inScene) Engine.Leave(gameObject);
            }
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        /// <summary>The position relative to the parent.</summary>
        public Vector2 anchoredPosition
        {
            get => localPos;
            set => localPos = new Vector3(value.x, value.y, localPos.z);
        }
    }
}
