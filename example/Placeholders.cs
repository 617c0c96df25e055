using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Scene objects made in code: what a Unity scene would hold for each script's references.
/// </summary>
public static class Placeholders
{
    public static GameObject Obj(string name, params Type[] components) { return new GameObject(name, components); }

    public static T Script<T>(string name, params Type[] components) where T : MonoBehaviour
    {
        return Obj(name, components).AddComponent<T>();
    }

    public static GameObject Child(Transform parent, string name, params Type[] components)
    {
        GameObject child = Obj(name, components);
        child.transform.parent = parent;
        child.transform.localPosition = Vector3.zero;
        return child;
    }

    /// <summary>
    /// Gives each public field of the script that is still empty and holds scene objects (a
    /// GameObject, a Component, a Material, Sprite or AudioClip, or an array of them) placeholders
    /// named after the field; element i of an array is named field + i. sizes gives the length of
    /// each array, parts the components that a field's objects carry besides their own type, and
    /// under, when given, the parent of the new objects.
    /// </summary>
    public static void Fill(MonoBehaviour script, Dictionary<string, int> sizes = null, Dictionary<string, Type[]> parts = null, Transform under = null)
    {
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.GetValue(script) != null) continue;
            Type type = field.FieldType;
            Type[] extra = parts != null && parts.TryGetValue(field.Name, out Type[] p) ? p : new Type[0];
            if (type.IsArray && Holds(type.GetElementType()))
            {
                Array array = Array.CreateInstance(type.GetElementType(), sizes[field.Name]);
                for (int i = 0; i < array.Length; i++) array.SetValue(Make(type.GetElementType(), field.Name + i, extra, under), i);
                field.SetValue(script, array);
            }
            else if (Holds(type))
            {
                field.SetValue(script, Make(type, field.Name, extra, under));
            }
        }
    }

    static bool Holds(Type type)
    {
        return type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)
            || type == typeof(Material) || type == typeof(Sprite) || type == typeof(AudioClip);
    }

    static object Make(Type type, string name, Type[] extra, Transform under)
    {
        if (type == typeof(Material)) return new Material { name = name };
        if (type == typeof(Sprite)) return new Sprite { name = name };
        if (type == typeof(AudioClip)) return new AudioClip { name = name };
        GameObject go = under == null ? Obj(name, extra) : Child(under, name, extra);
        if (type == typeof(GameObject)) return go;
        // A Transform field is a UI panel here, so it gets a RectTransform.
        return go.AddComponent(type == typeof(Transform) ? typeof(RectTransform) : type);
    }
}
