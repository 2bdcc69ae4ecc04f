// Stand-in for the Unity engine: a scene of game objects with components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Object
{
    private static readonly List<GameObject> scene = [];

    /// <summary>
    /// Makes fresh default components of the same types and ignores rotation, whereas Unity copies
    /// the original's field values.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject();
        copy.transform.position = position;
        foreach (var component in original.components)
            copy.Add(component.GetType());
        scene.Add(copy);
        return copy;
    }

    public static void Destroy(Object obj) => scene.Remove(obj as GameObject);

    /// <summary>
    /// Sees only instantiated objects and also returns inactive ones, whereas Unity skips inactive
    /// objects.
    /// </summary>
    public static T FindObjectOfType<T>() => scene.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
}

public class GameObject : Object
{
    internal readonly List<Component> components = [];
    public Transform transform = new();
    public bool activeSelf = true;

    public void SetActive(bool value) => activeSelf = value;

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component => (T)Add(typeof(T));

    internal Component Add(Type type)
    {
        var component = (Component)Activator.CreateInstance(type);
        component.gameObject = this;
        components.Add(component);
        return component;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Behaviour : Component { public bool enabled = true; }

public class MonoBehaviour : Behaviour { }

public class Transform { public Vector3 position; }

public struct Vector3 { public float x, y, z; }

public struct Quaternion { public static Quaternion identity; }

public struct Color
{
    public float r, g, b, a;
    public static Color yellow = new Color { r = 1, g = 0.92f, b = 0.016f, a = 1 };
}
