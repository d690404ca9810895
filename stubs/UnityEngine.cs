// A plain stand-in for the Unity engine, not rebuilt here: only what the scripts and the start call.
using System.Collections;
using static System.Reflection.BindingFlags;
namespace UnityEngine;

public class Object
{
    /// <summary>
    /// Only null gives false here; in Unity a destroyed object also gives false.
    /// </summary>
    public static implicit operator bool(Object o) => o is not null;
    /// <summary>
    /// Gives an empty object named after the original plus "(Clone)" at the position; Unity also
    /// copies the original's components and applies the rotation.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => new(original.name + "(Clone)") { position = position };
}
public class GameObject
{
    static List<GameObject> all = [];
    List<Component> components = [];
    public string name;
    public bool activeSelf = true;
    public Vector3 position;
    public GameObject(string name) { this.name = name; all.Add(this); }
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
    public void SendMessage(string method, params object[] args) => components.ForEach(c => c.GetType().GetMethod(method, Instance | Public | NonPublic)?.Invoke(c, args));
    /// <summary>
    /// Also finds inactive objects, unlike Unity.
    /// </summary>
    public static GameObject Find(string name) => all.FindLast(g => g.name == name);
}
public class Component : Object { public GameObject gameObject; public bool enabled = true; public T GetComponent<T>() => gameObject.GetComponent<T>(); }
public class MonoBehaviour : Component { public void StartCoroutine(IEnumerator routine) { routine.MoveNext(); Time.routines.Add(routine); } }
public static class Time
{
    public static float timeScale = 1f, time;
    internal static List<IEnumerator> routines = [];
    public static void Step(float seconds)
    {
        time += seconds * timeScale;
        foreach (var routine in routines) if ((routine.Current as WaitForSeconds)?.until <= time) routine.MoveNext();
    }
}
public record WaitForSeconds(float seconds) { public float until = Time.time + seconds; }
public record struct Vector3(float x, float y, float z);
public struct Quaternion { public static Quaternion identity; }
public record ContactPoint(Vector3 point);
public record Collision(GameObject gameObject, ContactPoint[] contacts);
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
public static class AudioListener { public static float volume = 1f; }
public class MeshRenderer : Component { }
public class BoxCollider : Component { }
public class AudioSource : Component { }
public class Rigidbody : Component { public Vector3 force, forcePoint; public void AddForceAtPosition(Vector3 force, Vector3 position) => (this.force, forcePoint) = (force, position); }
