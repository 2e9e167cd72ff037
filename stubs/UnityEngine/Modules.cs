// Stand-in for the Unity engine, written for this project: time, input, prefs, physics, and plain stand-ins for devices and art.
using System.Collections;

namespace UnityEngine;

public static class Time
{
    public static float deltaTime { get; internal set; }
}

public static class Input
{
    private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

    // Set by the host: what a player holds on an axis.
    public static void SetAxis(string axisName, float value) => axes[axisName] = value;
}

public static class PlayerPrefs
{
    private static readonly Dictionary<string, object> keys = new Dictionary<string, object>();
    private static string file;

    // Set by the host: the file the keys are read from now and written to by Save.
    public static void Open(string path)
    {
        file = path;
        foreach (var line in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
        {
            var parts = line.Split('\t');
            keys[parts[0]] = parts[1] == "int" ? int.Parse(parts[2]) : parts[2];
        }
    }

    public static int GetInt(string key, int defaultValue = 0) => keys.GetValueOrDefault(key) is int value ? value : defaultValue;
    public static string GetString(string key, string defaultValue = "") => keys.GetValueOrDefault(key) as string ?? defaultValue;
    public static void SetInt(string key, int value) => keys[key] = value;
    public static void SetString(string key, string value) => keys[key] = value;
    public static void DeleteKey(string key) => keys.Remove(key);
    public static void DeleteAll() => keys.Clear();

    public static void Save()
    {
        if (file != null)
        {
            File.WriteAllLines(file, keys.Select(k => $"{k.Key}\t{(k.Value is int ? "int" : "string")}\t{k.Value}"));
        }
    }
}

public static class Application
{
    // Read by the host, which then ends the game.
    public static bool quitRequested { get; private set; }

    public static void Quit() => quitRequested = true;
}

public class WaitForSeconds
{
    internal readonly float seconds;

    public WaitForSeconds(float seconds) => this.seconds = seconds;
}

public class Coroutine
{
    internal MonoBehaviour owner;
    internal IEnumerator routine;
    internal double until;
    internal bool done;
    internal bool repeating;
}

public class Collider2D : Behaviour
{
    public float radius = 0.5f;
}

public enum ForceMode2D
{
    Force,
    Impulse
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    public float mass = 1f;

    public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force) => velocity += force * ((mode == ForceMode2D.Impulse ? 1f : Time.deltaTime) / mass);
}

// Keeps the last value set for each parameter; it animates nothing.
public class Animator : Behaviour
{
    private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

    public void SetFloat(string name, float value) => parameters[name] = value;
    public void SetBool(string name, bool value) => parameters[name] = value;
    public float GetFloat(string name) => parameters.GetValueOrDefault(name) is float value ? value : 0f;
    public bool GetBool(string name) => parameters.GetValueOrDefault(name) is true;
}

// A blank placeholder: there is no sound.
public class AudioClip : Object
{
}

public class AudioSource : Behaviour
{
    public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
    {
    }
}

// Orthographic, half-height 5, 16:9; it draws nothing.
public class Camera : Behaviour
{
    public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.CompareTag("MainCamera"));
}

public class Renderer : Component
{
    internal bool visible;
}

public class MeshRenderer : Renderer
{
    private Material shared;

    public Material material => shared ??= new Material();
}

public class Material : Object
{
    public Vector2 mainTextureOffset;
}
