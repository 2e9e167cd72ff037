global using TMPro;
global using UnityEngine;
global using UnityEngine.SceneManagement;
global using Xunit;
global using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts a new game world, with the scenes that examples/Play builds, and plays frames of 0.02 s.
public abstract class GameTest
{
    protected GameTest()
    {
        PlayerLoop.Clear();
        PlayerPrefs.DeleteAll();
        Input.SetAxis("Horizontal", 0f);
        Scenes.Register();
    }

    // Loads the scene at the end of a frame; its objects start on the next.
    protected static void Load(string scene, int difficulty = 2)
    {
        PlayerPrefs.SetInt("Difficulty", difficulty);
        SceneManager.LoadScene(scene);
        Play(0.04f);
    }

    protected static void Play(float seconds)
    {
        for (int frame = 0; frame < Math.Round(seconds / 0.02f); frame++)
        {
            PlayerLoop.Frame(0.02f);
        }
    }

    protected static T Find<T>() where T : Object => Object.FindObjectOfType<T>();

    protected static string[] Texts() => Object.FindObjectsOfType<TMP_Text>().Select(text => text.text).ToArray();

    protected static string Scene => SceneManager.GetActiveScene().name;

    protected static GameObject AtPlayer(params Type[] components)
    {
        var made = Scenes.Make("Thing", false, components);
        made.transform.position = Find<PlayerScript>().transform.position;
        return made;
    }
}
