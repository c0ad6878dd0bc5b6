// A plain stand-in for the Unity engine: what the scripts call, and what the player in example/ needs.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// Any object that is not null counts as true here, unlike Unity, where a destroyed object also
/// tests false.
/// </summary>
public class Object { public static implicit operator bool(Object o) => o is not null; }

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
}

public class MonoBehaviour : Component { }

public class GameObject : Object
{
    private readonly List<Component> components = new();
    public Transform transform { get; } = new();
    public bool activeSelf = true;

    /// <summary>
    /// Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's scripts.
    /// </summary>
    public void SetActive(bool value) { activeSelf = value; }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        Call(component, "Awake");
        return component;
    }

    public void SendMessage(string methodName)
    {
        foreach (var component in components)
            Call(component, methodName);
    }

    // Public or not; parameters get their defaults.
    private static void Call(Component c, string methodName)
    {
        var method = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        method?.Invoke(c, new object[method.GetParameters().Length]);
    }
}

public class Transform : Component
{
    public Vector3 localScale = Vector3.one, eulerAngles;

    public void Rotate(Vector3 v) { Rotate(v.x, v.y, v.z); }
    public void Rotate(float x, float y, float z) { eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z); }
}

public class RectTransform : Transform { }

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 one => new(1f, 1f, 1f);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
}

public record struct Color(float r, float g, float b);

public class Gradient
{
    public Color[] colors; // two or more, evenly spaced over t in [0, 1]

    public Color Evaluate(float t)
    {
        int i = Math.Min((int)(t *= colors.Length - 1), colors.Length - 2);
        Color a = colors[i], b = colors[i + 1];
        t -= i;
        return new(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t);
    }
}

public class Camera : Component { public static Camera main; public Color backgroundColor; }

public static class Random { public static float value => System.Random.Shared.NextSingle(); }

public static class Time { public static float timeScale = 1f, deltaTime; } // deltaTime: set by the host

public enum KeyCode { Escape }

public static class Input
{
    public static readonly HashSet<KeyCode> keysDown = new(); // for one frame
    public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
}

public class ParticleSystem : Component { public bool isPlaying; public void Play() { isPlaying = true; } }

public class Collider2D : Component { }
public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
public class SerializeField : Attribute { }
public enum RuntimeInitializeLoadType { SubsystemRegistration }
public class RuntimeInitializeOnLoadMethodAttribute : Attribute { public RuntimeInitializeOnLoadMethodAttribute(RuntimeInitializeLoadType t) { } }
