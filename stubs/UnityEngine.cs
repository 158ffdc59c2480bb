// Plain stand-in for the Unity engine, which no registry serves: only what the project calls.
using System.Collections;
using System.Reflection;
namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}
public record struct Color(float r, float g, float b)
{
    public static Color red => new(1, 0, 0);
}
public class SerializeField : Attribute { }
public record WaitForSeconds(float seconds);
public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}
public class GameObject
{
    readonly List<Component> components = new();
    // A new GameObject is a cube.
    public GameObject() { AddComponent<Transform>(); AddComponent<Renderer>(); }
    public Transform transform => GetComponent<Transform>();
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}
public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}
public class Transform : Component
{
    public Vector3 localPosition;
    /// <summary>
    /// With no parents, position here is just localPosition and is read-only, unlike Unity, where
    /// it is the settable world position.
    /// </summary>
    public Vector3 position => localPosition;
}
public class Material { public Color color; }
public class Renderer : Component { public Material material = new(); }
public class MonoBehaviour : Component
{
    static readonly List<MonoBehaviour> behaviours = new();
    static readonly List<(IEnumerator routine, float wake)> waiting = new();
    static float time;
    public MonoBehaviour() => behaviours.Add(this);
    public static void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
            waiting.Add((routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
    }
    // Each Update, then each coroutine whose wait is over.
    public static void Frame(float deltaTime)
    {
        time += deltaTime;
        foreach (var behaviour in behaviours.ToList())
            behaviour.GetType().GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(behaviour, null);
        var due = waiting.FindAll(w => w.wake <= time);
        waiting.RemoveAll(due.Contains);
        due.ForEach(w => StartCoroutine(w.routine));
    }
}
