/*
 * Scene navigation: each public method loads one named scene or quits the application, and
 * RemoveSoundGoStart first destroys the persistent music object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelManager : MonoBehaviour
{
    private PlayerScript playerScript;

    public void loadStartMenu()
    {
        SceneManager.LoadScene("startScene");
    }

    public void StartLevel()
    {
        SceneManager.LoadScene("level1");
    }

    public void StartLeveltwo()
    {
        SceneManager.LoadScene("level2");
    }

    public void GameOver()
    {
        SceneManager.LoadScene("GameOverScreen");
    }

    public void Winning()
    {
        SceneManager.LoadScene("WinningScreen");
    }

    public void QuitGame()
    {
        // Application.Quit is ignored in the editor and only closes a built player.
        Application.Quit();
    }

    public void ScoresScene()
    {
        SceneManager.LoadScene("Scores");
    }

    public void RemoveSoundGoStart()
    {
        // The MusicPlayer is kept across loads, so without this it would keep playing into the
        // start scene.
        GameObject musicPlayer = FindObjectOfType<MusicPlayer>()?.gameObject;

        if (musicPlayer != null)
        {
            Destroy(musicPlayer);
        }

        SceneManager.LoadScene("startScene");
    }
}
