// Stand-in for Unity's engine: only the members that the plugin and the example call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine;

public class Object
{
    public string name;

    public static T Instantiate<T>(T original, Transform parent) where T : Object
    {
        var clone = new GameObject { name = original.name + "(Clone)" };
        parent.children.Add(clone);
        return clone as T;
    }

    public static implicit operator bool(Object obj) => obj is not null;
}

public class GameObject : Object
{
    public Transform transform = new();
    List<Component> components = new();

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    // Like the engine, sends the new component its Awake and then its Start message.
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        foreach (var message in new[] { "Awake", "Start" })
            typeof(T).GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
        return component;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class Renderer : Component
{
    public bool enabled = true;
}

public class Transform
{
    public Vector3 localPosition, localScale;
    public Quaternion localRotation;
    public List<GameObject> children = new();
}

public record struct Vector3(float x, float y, float z);

// Holds the Euler angles it is made from.
public record struct Quaternion(float x, float y, float z)
{
    public static Quaternion Euler(float x, float y, float z) => new(x, y, z);
}

// A bundle here is the names of its assets, one a line.
public class AssetBundle : Object
{
    string[] names;

    public static AssetBundle LoadFromMemory(byte[] binary) => new() { names = Encoding.UTF8.GetString(binary).Split('\n') };

    public Object[] LoadAllAssets() => names.Select(name => new GameObject { name = name }).ToArray();

    public T LoadAsset<T>(string name) where T : Object => LoadAllAssets().OfType<T>().FirstOrDefault(asset => asset.name == name);
}
