// Stand-in for the Unity engine (not rebuilt): the members the game calls, and Engine, where the host runs frames.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    public static List<GameObject> objects = new();
    public static double time;
    internal static AsyncOperation loading;
    internal static T[] Active<T>() => objects.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<T>()).ToArray();

    // a pending load ends; scripts get Start once, Update, due Invokes, a coroutine step
    public static void Frame(float seconds)
    {
        time += seconds;
        if (loading is { } done) { loading = null; SceneManagement.SceneManager.LoadScene(done.scene); done.isDone = true; }
        foreach (var m in Active<MonoBehaviour>()) m.Tick();
        Input.keyDown = null;
    }
}

public class Object
{
    public string name;
    /// <summary>
    /// Gives a new empty GameObject named with "(Clone)" and none of the original's components or
    /// children, unlike Unity, which copies them.
    /// </summary>
    public static T Instantiate<T>(T original) where T : Object => new GameObject(original.name + "(Clone)") as T;
    public static void DontDestroyOnLoad(Object target) => ((GameObject)target).keep = true;
}

public class GameObject : Object
{
    public Transform transform;
    public bool activeSelf = true;
    internal bool keep;
    internal List<Component> components = new();
    public GameObject(string name) { this.name = name; transform = new Transform { gameObject = this }; Engine.objects.Add(this); }
    public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeSelf);
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    void Enable(Component c) { if (activeSelf) (c as MonoBehaviour)?.Call("OnEnable"); }
    /// <summary>
    /// Calls OnEnable when the object is active but never Awake, unlike Unity, which calls Awake
    /// first.
    /// </summary>
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); Enable(c); return c; }
    /// <summary>
    /// Deactivating calls no OnDisable here, unlike Unity.
    /// </summary>
    public void SetActive(bool value) { bool was = activeSelf; activeSelf = value; if (!was) components.ForEach(Enable); }
}

public class Component : Object
{
    public GameObject gameObject;
    public bool enabled = true;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    bool started;
    List<(double due, string method)> invokes = new();
    List<IEnumerator> coroutines = new();
    /// <summary>
    /// Finds only non-public methods, so a public Start or Update is never called, unlike Unity,
    /// which calls them whatever their access.
    /// </summary>
    internal object Call(string method, params object[] args) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
    public void Invoke(string methodName, float time) => invokes.Add((Engine.time + time, methodName));
    /// <summary>
    /// Runs no step at the call, and each Tick then advances the coroutine one step whatever it
    /// yields, unlike Unity, which runs it to its first yield at once and honours waits.
    /// </summary>
    public void StartCoroutine(string methodName, object value) => coroutines.Add((IEnumerator)Call(methodName, value));

    internal void Tick()
    {
        if (!started) { started = true; Call("Start"); }
        Call("Update");
        foreach (var i in invokes.ToArray()) if (i.due <= Engine.time) { invokes.Remove(i); Call(i.method); }
        coroutines.RemoveAll(c => !c.MoveNext());
    }
}

public class Transform : Component { public Transform parent; public Vector3 localPosition; public void SetParent(Transform p) => parent = p; }

public record struct Vector2(float x, float y)
{
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
}

public record struct Vector3(float x, float y, float z) { public static Vector3 zero => default; }

public static class PlayerPrefs
{
    static Dictionary<string, int> ints = new();
    public static int GetInt(string key) => ints.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => ints[key] = value;
    public static void Save() { }
}

public static class Screen { public static int width = 1080, height = 1920, sleepTimeout; public static ScreenOrientation orientation; }
public static class SleepTimeout { public const int NeverSleep = -1; }
public enum ScreenOrientation { Portrait = 1, LandscapeLeft = 3 }
public static class Application { public static int targetFrameRate; public static bool hasQuit; public static void Quit() => hasQuit = true; }
public enum KeyCode { Escape }
public enum TouchPhase { Began, Moved, Ended }
public record struct Touch(TouchPhase phase, Vector2 position);

public static class Input
{
    public static Touch[] touches = { };
    public static Vector3 mousePosition;
    public static KeyCode? keyDown;
    public static int touchCount => touches.Length;
    public static Touch GetTouch(int index) => touches[index];
    public static bool GetKeyDown(KeyCode key) => keyDown == key;
}

// orthographic, 10 world units high around the origin, aspect 1 until set
public class Camera : Component
{
    public float aspect = 1;
    public static Camera main => Engine.Active<Camera>().FirstOrDefault();
    public Vector3 ScreenToWorldPoint(Vector3 p) => new((p.x / Screen.width - .5f) * 10 * aspect, (p.y / Screen.height - .5f) * 10, 0);
}

// a 1 by 1 box around its localPosition
public class Collider2D : Component { }

public static class Physics2D
{
    public static Collider2D OverlapPoint(Vector2 point) => OverlapPointAll(point).FirstOrDefault();
    public static Collider2D[] OverlapPointAll(Vector2 p) => Engine.Active<Collider2D>().Where(c =>
        System.Math.Abs(p.x - c.transform.localPosition.x) <= .5f && System.Math.Abs(p.y - c.transform.localPosition.y) <= .5f).ToArray();
}

public class Animator : Component { }
public class SpriteRenderer : Component { }
public class AsyncOperation { public bool isDone; internal string scene; }

// a prefab in the project's Resources folder, or null
public static class Resources
{
    public static T Load<T>(string path) where T : Object =>
        System.IO.File.Exists(System.AppContext.BaseDirectory + "Resources/" + path + ".prefab") ? new GameObject(path) { activeSelf = false } as T : null;
}
