// Stand-in for the Unity engine: only the members that src/ calls, doing their work in plain C#.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public record struct Vector2(float x, float y)
{
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
}

public struct Quaternion { public static Quaternion identity; }

public class Transform { public Vector3 position; }

// Set by the host: the frame's length and the axes of the keys held.
public static class Time { public static float deltaTime; }

public static class Input
{
    public static readonly Dictionary<string, float> axes = new();
    public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);
}

public static class Random
{
    static readonly System.Random random = new();
    public static int Range(int min, int max) => random.Next(min, max);
}

public class Object
{
    public static T FindObjectOfType<T>() =>
        GameObject.scene.SelectMany(o => o.components).OfType<T>().FirstOrDefault();

    // The host takes it out of the scene at the end of the frame.
    public static void Destroy(GameObject obj) => obj.destroyed = true;

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.components.Select(c => (Component)c.MemberwiseClone()).ToArray())
            { tag = original.tag };
        copy.transform.position = position;
        GameObject.scene.Add(copy);
        return copy;
    }
}

public class GameObject : Object
{
    // The live objects; prefabs stay out.
    public static readonly List<GameObject> scene = new();
    public string tag = "Untagged";
    public bool destroyed;
    public readonly Transform transform = new();
    public readonly Component[] components;
    public bool activeSelf = true;

    public GameObject(params Component[] components)
    {
        this.components = components;
        foreach (var component in components)
            component.gameObject = this;
    }

    public void SetActive(bool value) => activeSelf = value;
    public bool CompareTag(string tag) => this.tag == tag;

    // Calls the method, private or not, on each component that has it.
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var component in components)
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, value == null ? null : new[] { value });
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public bool CompareTag(string tag) => gameObject.CompareTag(tag);
}

public class MonoBehaviour : Component { }

public class Collider2D : Component { }

public class Collision2D { public GameObject gameObject; }
