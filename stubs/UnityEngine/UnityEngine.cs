// Stands in for Unity: what Inky Dash calls, and a plain frame loop; no physics, drawing or sound.
global using Vector2 = UnityEngine.Vector3;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    internal float end = float.MaxValue;

    /// <summary>
    /// A destroyed object counts as null from the moment Destroy is called with no delay, while
    /// Unity keeps it until the current frame's updates have ended.
    /// </summary>
    public static bool operator ==(Object a, Object b) => a is null || a.end <= Time.time ? b is null || b.end <= Time.time : ReferenceEquals(a, b);
    public static bool operator !=(Object a, Object b) => !(a == b);
    public static void Destroy(Object obj, float t = 0f) => obj.end = Time.time + t;

    public static GameObject Instantiate(GameObject original, Vector3? position = null, Quaternion rotation = default)
    {
        var clone = new GameObject { tag = original.tag, layer = original.layer, transform = { position = position ?? original.transform.position } };
        original.components.ForEach(c => clone.Add((Component)c.MemberwiseClone()));
        return clone;
    }
}

public class GameObject : Object
{
    public string tag = "Untagged";
    public int layer;
    public Transform transform = new();
    internal List<Component> components = new();
    internal bool started;

    public GameObject() => Engine.scene.Add(this);

    internal Component Add(Component c)
    {
        c.gameObject = this;
        components.Add(c);
        if (Engine.scene.Contains(this)) c.Send("Awake");
        return c;
    }

    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public bool CompareTag(string tag) => this.tag == tag;
    public void SendMessage(string methodName, params object[] value) => components.ForEach(c => c.Send(methodName, value));
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    /// <summary>
    /// This finds only non-public methods, so a public Start or Update is never called here, unlike
    /// Unity.
    /// </summary>
    internal void Send(string name, params object[] args) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class Transform
{
    public Vector3 position;
}

public class MonoBehaviour : Component
{
    internal string invoked;
    internal float next = float.MaxValue, repeatRate;

    public void InvokeRepeating(string methodName, float time, float repeatRate) => (invoked, next, this.repeatRate) = (methodName, Time.time + time, repeatRate);
}

public class Collider2D : Component
{
    public Vector2 size;
}

public class Rigidbody2D : Component
{
    public Vector2 force;
    public Vector2 position => transform.position;
    /// <summary>
    /// This keeps only the last force, ignores the mode and moves nothing, whereas Unity adds
    /// forces up and moves the body.
    /// </summary>
    public void AddForce(Vector2 force, ForceMode2D mode = 0) => this.force = force;
}

public enum ForceMode2D { Force, Impulse }

public class Animator : Component
{
    public void SetBool(string name, bool value) { }
    public void SetTrigger(string name) { }
}

public class AudioSource : Component
{
    public void Play() { }
}

public class HideInInspector : System.Attribute { }

public record struct Vector3(float x, float y, float z = 0f) // Vector2 too, with z = 0
{
    public static Vector3 left => new(-1f, 0f);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
}

public struct Quaternion
{
    public static Quaternion identity;
}

public static class Physics2D
{
    /// <summary>
    /// Only the end point is checked against each collider's box, not the whole segment as Unity
    /// does.
    /// </summary>
    public static bool Linecast(Vector2 start, Vector2 end, int layerMask) => Engine.scene.Any(o => o != null
        && (layerMask >> o.layer & 1) == 1 && o.GetComponent<Collider2D>() is { } box
        && System.Math.Abs(end.x - o.transform.position.x) * 2 <= box.size.x && System.Math.Abs(end.y - o.transform.position.y) * 2 <= box.size.y);
}

public static class LayerMask
{
    public static int NameToLayer(string layerName) => System.Array.IndexOf(["Default", "Blocking"], layerName);
}

public enum KeyCode { Space }

public static class Input
{
    internal static bool held, down;
    public static bool GetKey(KeyCode key) => held;
    public static bool GetKeyDown(KeyCode key) => down;
}

public static class Time
{
    public static float time, deltaTime;
}

public static class Random
{
    static System.Random rolls = new();
    public static void InitState(int seed) => rolls = new(seed);
    public static int Range(int min, int max) => rolls.Next(min, max);
    public static float Range(float min, float max) => min + rolls.NextSingle() * (max - min);
}

public static class Engine
{
    public static List<GameObject> scene = new();

    public static void Step(float deltaTime, bool space)
    {
        (Input.down, Input.held) = (space && !Input.held, space);
        Time.time += Time.deltaTime = deltaTime;
        foreach (var o in scene.ToArray().Where(o => o != null))
        {
            if (o.GetComponent<Rigidbody2D>() is { } body) body.force = default;
            if (!o.started) o.SendMessage("Start");
            o.started = true;
            o.SendMessage("Update");
            foreach (var b in o.components.OfType<MonoBehaviour>().Where(b => b.next <= Time.time))
            {
                b.next += b.repeatRate;
                b.Send(b.invoked);
            }
        }
    }
}
