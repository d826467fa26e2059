// Stands in for the Unity engine: the members called, on an in-memory scene.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine;

public class Object {
    internal static readonly List<GameObject> scene = new();

    public string name { get; set; }

    public static Object FindObjectOfType(Type type) {
        return FindObjectsOfType(type).FirstOrDefault();
    }

    public static Object[] FindObjectsOfType(Type type) {
        var found = scene.SelectMany(o => o.components.Prepend<Object>(o)).Where(type.IsInstanceOfType).ToArray();
        var typed = (Object[]) Array.CreateInstance(type, found.Length);
        found.CopyTo(typed, 0);
        return typed;
    }

    /// <summary>
    /// The clone gets fresh, default components, whereas Unity copies their serialized field
    /// values.
    /// </summary>
    public static Object Instantiate(Object original) {
        var copy = new GameObject { name = original.name + "(Clone)" };
        ((GameObject) original).components.ForEach(c => copy.AddComponent(c.GetType()));
        return copy;
    }
}

public class MonoBehaviour : Object {
    public GameObject gameObject { get; internal set; }
}

public class GameObject : Object {
    internal readonly List<MonoBehaviour> components = new();

    public GameObject() {
        scene.Add(this);
    }

    public MonoBehaviour AddComponent(Type type) {
        var component = (MonoBehaviour) Activator.CreateInstance(type);
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public MonoBehaviour GetComponent(Type type) {
        return components.FirstOrDefault(type.IsInstanceOfType);
    }
}

public static class Resources {
    /// <summary>
    /// The type argument is ignored here, unlike Unity, which gives null for an asset of another
    /// type.
    /// </summary>
    public static Object Load(string path, Type type) {
        var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab");
        if (!File.Exists(file)) {
            return null;
        }

        var prefab = new GameObject { name = Path.GetFileName(path) };
        Object.scene.Remove(prefab);
        foreach (var line in File.ReadAllLines(file)) {
            prefab.AddComponent(Type.GetType(line, true));
        }

        return prefab;
    }
}
