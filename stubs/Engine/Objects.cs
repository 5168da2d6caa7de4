// Stand-in for the Unity engine's object model: Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour. Plain, but real: hierarchy, activation, lifetime and copies behave as the engine's do.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        [NonSerialized] internal bool destroyed;
        [NonSerialized] string objectName = "";

        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object a, Object b) { return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        /// <summary>
        /// Only references are compared, so a destroyed object's Equals(null) is false here. In the
        /// engine it is true, because Equals treats a destroyed object as null as == does.
        /// </summary>
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name; }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj) { FrameLoop.Destroy(obj); }

        public static T Instantiate<T>(T original) where T : Object { return Cloner.Instantiate(original, null, null); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return Cloner.Instantiate(original, position, rotation); }
    }

    public sealed class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> components = new List<Component>();
        [NonSerialized] internal bool active = true;
        /// <summary>A blank placeholder stands for missing art: it answers for the engine's components.</summary>
        [NonSerialized] internal bool isPlaceholder;
        /// <summary>A prefab made by the host: not part of the running scene.</summary>
        [NonSerialized] internal bool isAsset;
        [NonSerialized] internal bool persistent;
        [NonSerialized] string tagValue = "Untagged";
        [NonSerialized] Transform transformValue;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform, where the engine gives a plain Transform to
            // objects created this way.
            transformValue = new RectTransform();
            transformValue.go = this;
            components.Add(transformValue);
            FrameLoop.Register(this);
            FrameLoop.Register(transformValue);
        }

        public Transform transform { get { return transformValue; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any string is taken here; the engine rejects a tag that is not defined in the project.
        /// </summary>
        public string tag { get { return tagValue; } set { tagValue = value; } }
        public int layer { get; set; }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transformValue.parentValue == null || transformValue.parentValue.go.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool before = activeInHierarchy;
            active = value;
            if (before != activeInHierarchy) FrameLoop.ActiveChanged(this, !before);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T) return (T)(object)c;
            return Placeholder<T>();
        }

        public T GetComponentInChildren<T>()
        {
            foreach (GameObject g in Tree())
                if (g.activeInHierarchy || isAsset)
                    foreach (Component c in g.components) if (c is T) return (T)(object)c;
            return Placeholder<T>();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            foreach (GameObject g in Tree())
                if (includeInactive || g.activeInHierarchy || isAsset)
                    foreach (Component c in g.components) if (c is T) found.Add((T)(object)c);
            return found.ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            Attach(c);
            FrameLoop.Awaken(this);
            return c;
        }

        internal void Attach(Component c)
        {
            c.go = this;
            components.Add(c);
            FrameLoop.Register(c);
        }

        /// <summary>A blank engine component, as the art a placeholder stands for would have; never a game script.</summary>
        T Placeholder<T>()
        {
            if (!isPlaceholder || !typeof(Component).IsAssignableFrom(typeof(T)) || typeof(T).Assembly != typeof(GameObject).Assembly || typeof(T).IsAbstract) return default(T);
            Component c = (Component)Activator.CreateInstance(typeof(T));
            Attach(c);
            return (T)(object)c;
        }

        /// <summary>This object and all below it, depth first.</summary>
        internal IEnumerable<GameObject> Tree()
        {
            yield return this;
            foreach (Transform child in transformValue.children.ToArray())
                foreach (GameObject g in child.go.Tree()) yield return g;
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject go;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public bool CompareTag(string tag) { return go.tag == tag; }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
    }

    public class Transform : Component
    {
        [NonSerialized] internal Transform parentValue;
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 localPositionValue;
        internal Quaternion localRotationValue = Quaternion.identity;
        internal Vector3 localScaleValue = Vector3.one;

        public Vector3 localPosition { get { return localPositionValue; } set { localPositionValue = value; } }
        public Quaternion localRotation { get { return localRotationValue; } set { localRotationValue = value; } }
        public Vector3 localScale { get { return localScaleValue; } set { localScaleValue = value; } }

        internal Vector3 lossyScale { get { return parentValue == null ? localScaleValue : Vector3.Scale(parentValue.lossyScale, localScaleValue); } }

        public Vector3 position
        {
            get { return parentValue == null ? localPositionValue : parentValue.position + parentValue.rotation * Vector3.Scale(parentValue.lossyScale, localPositionValue); }
            set
            {
                if (parentValue == null) { localPositionValue = value; return; }
                Vector3 s = parentValue.lossyScale;
                Vector3 local = parentValue.rotation.Inverse() * (value - parentValue.position);
                localPositionValue = new Vector3(Div(local.x, s.x), Div(local.y, s.y), Div(local.z, s.z));
            }
        }

        static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

        public Quaternion rotation
        {
            get { return parentValue == null ? localRotationValue : parentValue.rotation * localRotationValue; }
            set { localRotationValue = parentValue == null ? value : parentValue.rotation.Inverse() * value; }
        }

        public Transform parent { get { return parentValue; } set { SetParent(value, true); } }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            bool before = go.activeInHierarchy;
            if (parentValue != null) parentValue.children.Remove(this);
            parentValue = newParent;
            if (newParent != null) newParent.children.Add(this);
            // Only world position and rotation are kept; the engine also adjusts localScale so the
            // world scale stays the same.
            if (worldPositionStays) { position = worldPosition; rotation = worldRotation; }
            if (before != go.activeInHierarchy) FrameLoop.ActiveChanged(go, !before);
        }

        public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
        public void Rotate(Vector3 eulers) { localRotationValue = localRotationValue * Quaternion.Euler(eulers); }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            get { return new Vector2(localPositionValue.x, localPositionValue.y); }
            set { localPositionValue = new Vector3(value.x, value.y, localPositionValue.z); }
        }
    }

    public class Behaviour : Component
    {
        [NonSerialized] bool enabledValue = true;
        public bool enabled
        {
            get { return enabledValue; }
            set
            {
                if (enabledValue == value) return;
                enabledValue = value;
                if (go != null && go.activeInHierarchy) FrameLoop.EnabledChanged(this);
            }
        }
        public bool isActiveAndEnabled { get { return enabledValue && go.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started, onEnabled;

        public void Invoke(string methodName, float time) { FrameLoop.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { FrameLoop.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke(string methodName) { FrameLoop.CancelInvoke(this, methodName); }
        public Coroutine StartCoroutine(IEnumerator routine) { return FrameLoop.StartCoroutine(this, routine, null); }
        public Coroutine StartCoroutine(string methodName) { return FrameLoop.StartCoroutine(this, (IEnumerator)FrameLoop.Call(this, methodName), methodName); }
        public Coroutine StartCoroutine(string methodName, object value) { return FrameLoop.StartCoroutine(this, (IEnumerator)FrameLoop.Call(this, methodName, value), methodName); }
        public void StopCoroutine(string methodName) { FrameLoop.StopCoroutines(this, methodName); }
        public void StopAllCoroutines() { FrameLoop.StopCoroutines(this, null); }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    /// <summary>
    /// The type is ignored and AddComponent adds nothing for it, while the engine adds the required
    /// component along with the script.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute { public RequireComponent(Type type) { } }
}
