/*
 * Runs the game without Unity's player, taking commands from standard input until input ends or
 * Application.Quit is called. Each command changes the input or the UI, then runs fixed frames,
 * and Show prints only the texts whose value differs from what it last printed.
 */
using System.Globalization;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

// Does the Unity player's part: builds the scenes, loads the start scene and plays it from typed commands.
Scenes.Register();
PlayerPrefs.Open("playerprefs.txt");
// The last value printed for each text object, so a text is printed again only after it changes.
var shown = new Dictionary<Object, string>();
bool loaded = false;
SceneManager.sceneLoaded += (scene, mode) =>
{
    Console.WriteLine("== " + scene.name);
    loaded = true;
};
// This only queues the scene; it is built during the frame that Play(1) runs next.
SceneManager.LoadScene("startScene");
Play(1);

for (string line; !Application.quitRequested && (line = Console.ReadLine()) != null;)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
    {
        continue;
    }
    float number = 0f;
    // Numeric needs exactly two words, the second an invariant-culture float: "wait 1.5" passes,
    // while "wait 1,5" falls through to can't follow.
    bool numeric = words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out number);
    var dropdown = Object.FindObjectOfType<TMP_Dropdown>();
    if (words[0] == "choose" && numeric && dropdown != null && number >= 0 && number < dropdown.options.Count)
    {
        // The cast truncates, so choose 1.9 picks option 1.
        dropdown.value = (int)number;
        Play(1);
    }
    else if (words[0] == "hold" && numeric && Math.Abs(number) <= 1f)
    {
        // The axis keeps this value until the next hold; hold 0 releases it.
        Input.SetAxis("Horizontal", number);
        Play(1);
    }
    else if (words[0] == "wait" && numeric && number >= 0)
    {
        // Wait 1 runs 50 frames; wait 0.01 gives 0.5, which Math.Round sends to even, so it runs
        // zero frames and only prints.
        Play((int)Math.Round(number / 0.02f));
    }
    else if (words[0] == "click" && words.Length == 2 && words[1].Split('.') is [var type, var method])
    {
        var target = Object.FindObjectsOfType<MonoBehaviour>().FirstOrDefault(b => b.GetType().Name == type);
        var action = target?.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public, Type.EmptyTypes);
        if (action == null)
        {
            Console.WriteLine($"no button for {words[1]} in this scene");
            continue;
        }
        try
        {
            action.Invoke(target, null);
        }
        catch (TargetInvocationException e)
        {
            Console.Error.WriteLine(e.InnerException);
        }
        Play(1);
    }
    else
    {
        Console.WriteLine("can't follow: " + line);
    }
}

// Plays frames of 0.02 s, and one more after a scene loads, so that its texts are set; then prints the texts that changed.
void Play(int frames)
{
    // The loop runs past the asked frames while loaded is set: in Play(1), a scene loads during i
    // = 0, so i = 1 also runs and prints after its frame.
    for (int i = 0; (i < frames || loaded) && !Application.quitRequested; i++)
    {
        bool fresh = loaded;
        loaded = false;
        PlayerLoop.Frame(0.02f);
        if (fresh)
        {
            Show();
        }
    }
    Show();
}

void Show()
{
    var texts = Object.FindObjectsOfType<TMP_Text>().Select(t => ((Object)t, t.text))
        .Concat(Object.FindObjectsOfType<UnityEngine.UI.Text>().Select(t => ((Object)t, t.text)));
    foreach (var (text, value) in texts.Where(t => t.text != null && shown.GetValueOrDefault(t.Item1) != t.text))
    {
        shown[text] = value;
        Console.WriteLine(value);
    }
}
