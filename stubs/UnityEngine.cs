// Plain stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;
    public static List<GameObject> scene = new();
    public static T FindObjectOfType<T>() => scene.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
}
public class GameObject : Object
{
    public List<Component> components = new();
    public Transform transform = new();
    public GameObject() => scene.Add(this);
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
    public void SendMessage(string method, params object[] args) =>
        components.ToList().ForEach(c => c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args));
}
public class Component : Object { public GameObject gameObject; public Transform transform => gameObject.transform; }
public class MonoBehaviour : Component
{
    public static List<(float at, MonoBehaviour by, string method)> invokes = new();
    public void Invoke(string method, float seconds) => invokes.Add((Time.time + seconds, this, method));
}
public class Transform
{
    public Vector3 position, lookingAt;
    /// <summary>
    /// Unity's LookAt rotates the transform toward the target; this stub only records the target in
    /// lookingAt.
    /// </summary>
    public void LookAt(Vector3 target) => lookingAt = target;
}
public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a * (1 - t) + b * t;
    public override string ToString() => $"({x:0.0}, {y:0.0}, {z:0.0})";
}
public enum ForceMode { Force }
public class Rigidbody : Component
{
    public Vector3 velocity;
    /// <summary>
    /// Unity's AddForce goes through the physics step with mass and force mode; this stub ignores
    /// both and adds force times deltaTime to velocity.
    /// </summary>
    public void AddForce(float x, float y, float z, ForceMode mode = 0) => velocity += new Vector3(x, y, z) * Time.deltaTime;
}
public class Collider : Component;
public class Collision { public Collider collider; }
public class AudioClip : Object;
public class AudioSource : Component
{
    public AudioClip clip;
    public float volume, pitch;
    public void Play() => Console.WriteLine($"play {clip.name} volume {volume} pitch {pitch}");
}
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
public static class Application { public static bool quit; public static void Quit() => quit = true; }
public static class Time { public static float deltaTime = 0.02f, time; }
public static class Input
{
    public static HashSet<string> changes = new();
    public static bool GetKeyDown(string key) => changes.Contains("+" + key);
    public static bool GetKeyUp(string key) => changes.Contains("-" + key);
}
public class RangeAttribute(float min, float max) : Attribute;
public class HideInInspector : Attribute;
