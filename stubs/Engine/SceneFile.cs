// Stand-in for what a Unity scene file holds beyond what the host builds: each serialized field of a
// script that is still empty gets a blank placeholder (missing art) or the scene's object of its type.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    static class SceneFile
    {
        internal static void Fill(List<GameObject> built, List<Component> scene)
        {
            List<Component> scripts = built.SelectMany(g => g.components).Where(IsScript).ToList();
            foreach (Component script in scripts)
                for (Type type = script.GetType(); IsScriptType(type); type = type.BaseType)
                    foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.IsInitOnly || f.IsNotSerialized || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)) continue;
                        if (f.GetValue(script) == null) f.SetValue(script, Value(f.FieldType, f.Name, scene));
                    }
        }

        static bool IsScriptType(Type t) { return t != null && t != typeof(MonoBehaviour) && t.Assembly != typeof(Object).Assembly; }
        static bool IsScript(Component c) { return IsScriptType(c.GetType()); }

        static object Value(Type type, string name, List<Component> scene)
        {
            if (type == typeof(string)) return "";
            if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
            // The engine also creates instances of plain serializable classes; here such fields
            // stay null.
            if (!typeof(Object).IsAssignableFrom(type) || type.IsAbstract && type != typeof(Object)) return null;
            if (IsScriptType(type)) return scene.FirstOrDefault(type.IsInstanceOfType);
            if (type == typeof(GameObject)) return Blank(name);
            if (type == typeof(Transform)) return Blank(name).transform;
            if (typeof(Component).IsAssignableFrom(type))
            {
                GameObject g = Blank(name);
                Component c = (Component)Activator.CreateInstance(type);
                g.Attach(c);
                return c;
            }
            Object asset = (Object)Activator.CreateInstance(type == typeof(Object) ? typeof(GameObject) : type, true);
            asset.name = name;
            return asset;
        }

        static GameObject Blank(string name)
        {
            GameObject g = new GameObject(name);
            g.isPlaceholder = true;
            return g;
        }
    }
}
