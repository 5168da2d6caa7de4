// Stand-in for the Unity engine's Instantiate: copies an object with its children and components,
// the serialized field values included, pointing references inside the copied tree at the copies.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    static class Cloner
    {
        internal static T Instantiate<T>(T original, Vector3? position, Quaternion? rotation) where T : Object
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                Object asset = (Object)Activator.CreateInstance(original.GetType(), true);
                CopyFields(original, asset, map);
                asset.name = original.name + "(Clone)";
                return (T)asset;
            }
            GameObject copy = CopyTree(source, map);
            copy.name = source.name + "(Clone)";
            copy.transform.localPositionValue = position ?? source.transform.position;
            copy.transform.localRotationValue = rotation ?? source.transform.rotation;
            foreach (KeyValuePair<Object, Object> pair in map) CopyFields(pair.Key, pair.Value, map);
            FrameLoop.Awaken(copy);
            return (T)map[original];
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name);
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.active = source.active;
            copy.isPlaceholder = source.isPlaceholder;
            map[source] = copy;
            map[source.transform] = copy.transform;
            Transform t = source.transform;
            copy.transform.localScaleValue = t.localScaleValue;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(cc);
                map[c] = cc;
            }
            foreach (Transform child in t.children)
            {
                GameObject childCopy = CopyTree(child.go, map);
                childCopy.transform.parentValue = copy.transform;
                copy.transform.children.Add(childCopy.transform);
                childCopy.transform.localPositionValue = child.localPositionValue;
                childCopy.transform.localRotationValue = child.localRotationValue;
            }
            return copy;
        }

        /// <summary>The engine copies what it serializes: the engine's own state, and a script's public or [SerializeField] fields.</summary>
        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            if (from is GameObject || from is Transform) return;
            for (Type type = from.GetType(); type != typeof(Component) && type != typeof(Object) && type != null; type = type.BaseType)
            {
                bool script = type.Assembly != typeof(Object).Assembly;
                // Public fields are copied whatever their type, even a Dictionary that Unity does
                // not serialize; Unity leaves such fields in the copy as its constructor sets
                // them.
                foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || f.IsInitOnly) continue;
                    if (script && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object;
            if (!ReferenceEquals(o, null)) return map.TryGetValue(o, out Object mapped) ? mapped : o;
            Array array = value as Array;
            if (array == null) return value;
            // Only arrays get their own copy here, and only one level deep; a List or a plain
            // serializable class held in a field stays shared between the original and the copy,
            // whereas Unity gives the copy its own.
            Array copy = (Array)array.Clone();
            if (typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
            return copy;
        }
    }
}
