// Stand-in for the Unity engine: only what the scripts call, and the frame loop that Scene.cs runs.
namespace UnityEngine;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

public record struct Vector2(float x, float y);

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 zero => default;
    public Vector3 normalized => this == zero ? zero : this * (1 / MathF.Sqrt(x * x + y * y + z * z));
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
/// <summary>
/// Fixed at 0.02 s here, unlike Unity, where deltaTime changes from frame to frame.
/// </summary>
public static class Time { public const float deltaTime = .02f, fixedDeltaTime = .02f; }
public static class Random { public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min); }
public static class Application { public static string persistentDataPath => Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData); }
public class ScriptableObject { }
public class Texture2D { }
public record WaitForSeconds(float seconds);
public record Collision(GameObject gameObject);
public class Coroutine { internal MonoBehaviour owner; internal IEnumerator run; internal float wait; }

public class UnityEvent
{
    Action listeners;
    public void AddListener(Action listener) => listeners += listener;
    public void Invoke() => listeners?.Invoke();
}

public class GameObject
{
    internal static List<GameObject> all = new(); // the scene
    internal List<Component> parts = new();
    public string tag;
    public bool activeSelf { get; private set; } = true;
    public GameObject() { all.Add(this); AddComponent<Transform>(); }
    public Transform transform => GetComponent<Transform>();
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; parts.Add(c); return c; }
    /// <summary>
    /// A tag that is not defined gives an empty array here, unlike Unity, which throws.
    /// </summary>
    public static GameObject[] FindGameObjectsWithTag(string tag) => all.Where(g => g.activeSelf && g.tag == tag).ToArray();
    internal bool alive => activeSelf && all.Contains(this);
}

public class Component
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    internal Component CopyTo(GameObject g) { var c = (Component)MemberwiseClone(); c.gameObject = g; return c; }
}

public class Transform : Component
{
    public Vector3 position; // world position
    public Transform parent;
    public void SetParent(Transform p) => parent = p;
}

public class Rigidbody : Component // mass 1, no gravity
{
    public Vector3 linearVelocity, angularVelocity;
    public void AddForce(float x, float y, float z) => linearVelocity += new Vector3(x, y, z) * Time.fixedDeltaTime;
}

public class Collider : Component // a box
{
    public Vector3 size = new(1, 1, 1);
    internal bool Touches(Collider o)
    {
        var d = transform.position + o.transform.position * -1;
        var s = (size + o.size) * .5f;
        return Math.Abs(d.x) < s.x && Math.Abs(d.y) < s.y && Math.Abs(d.z) < s.z;
    }
}

public class CapsuleCollider : Collider { }

public class MonoBehaviour : Component
{
    static List<Coroutine> running = new();
    bool started;

    public static GameObject Instantiate(GameObject original)
    {
        var copy = new GameObject { tag = original.tag };
        copy.SetActive(original.activeSelf);
        // Components are shallow copies, so their fields still point at the original's objects,
        // unlike Unity, which remaps references inside the clone.
        copy.parts = original.parts.ConvertAll(c => c.CopyTo(copy));
        return copy;
    }
    /// <summary>
    /// Removes the object at once, unlike Unity, which destroys it at the end of the frame.
    /// </summary>
    public static void Destroy(GameObject g) => GameObject.all.Remove(g);
    public Coroutine StartCoroutine(IEnumerator routine) { var c = new Coroutine { owner = this, run = routine }; running.Add(c); Resume(c); return c; }
    public void StopCoroutine(Coroutine c) => running.Remove(c);
    static void Resume(Coroutine c) { if (c.run.MoveNext()) c.wait = (c.run.Current as WaitForSeconds)?.seconds ?? 0; else running.Remove(c); }

    // One frame in Unity's order; a clone made in it starts in the next.
    public static void Frame()
    {
        foreach (var b in Live<MonoBehaviour>().Where(b => !b.started)) { b.started = true; b.Send("Start"); }
        foreach (var b in Live<MonoBehaviour>()) b.Send("FixedUpdate");
        foreach (var r in Live<Rigidbody>()) r.transform.position += r.linearVelocity * Time.fixedDeltaTime;
        foreach (var r in Live<Rigidbody>())
            foreach (var c in Live<Collider>())
                if (r.gameObject.alive && c.gameObject != r.gameObject && r.GetComponent<Collider>()?.Touches(c) == true)
                    foreach (var b in r.gameObject.parts.OfType<MonoBehaviour>()) b.Send("OnCollisionEnter", new Collision(c.gameObject));
        foreach (var b in Live<MonoBehaviour>()) b.Send("Update");
        running.RemoveAll(c => !GameObject.all.Contains(c.owner.gameObject));
        foreach (var c in running.ToList()) if ((c.wait -= Time.deltaTime) <= 0) Resume(c);
    }
    static IEnumerable<T> Live<T>() => GameObject.all.ToList().SelectMany(g => g.parts.OfType<T>().Where(_ => g.alive));
    // Messages are found by name, private ones too, as Unity does.
    void Send(string message, params object[] args) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}
