// Stand-in for the Unity engine, written for this project: scenes that the host registers, as Build Settings would.
using UnityEngine.Events;

namespace UnityEngine.SceneManagement;

public struct Scene
{
    public string name { get; internal set; }
}

public enum LoadSceneMode
{
    Single
}

public static class SceneManager
{
    private static readonly Dictionary<string, (string name, Action build)> scenes = new Dictionary<string, (string, Action)>(StringComparer.OrdinalIgnoreCase);
    private static Scene active;
    internal static string pending;

    public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

    // Set by the host: a scene's name and the builder that makes its objects.
    public static void AddScene(string name, Action build) => scenes[name] = (name, build);

    public static Scene GetActiveScene() => active;

    public static void LoadScene(string sceneName)
    {
        if (scenes.ContainsKey(sceneName))
        {
            pending = sceneName;
        }
        else
        {
            Console.Error.WriteLine($"Scene '{sceneName}' couldn't be loaded because it has not been added to the build settings");
        }
    }

    // At the end of a frame: every object not under DontDestroyOnLoad is destroyed, then the scene is built.
    internal static void FinishLoad()
    {
        if (pending == null)
        {
            return;
        }
        var scene = scenes[pending];
        pending = null;
        foreach (var gameObject in PlayerLoop.objects.Where(g => !g.Root.dontDestroyOnLoad).ToList())
        {
            if (gameObject.InScene)
            {
                PlayerLoop.DestroyNow(gameObject);
            }
            PlayerLoop.objects.Remove(gameObject);
        }
        active.name = scene.name;
        scene.build();
        PlayerLoop.DestroyDue();
        sceneLoaded?.Invoke(active, LoadSceneMode.Single);
    }
}
