/*
 * Keeps one GameController alive across scene loads and handles the ends of a run. Losing loads
 * GameOverScreen. Winning records the score under LastScore, removes the persistent player and
 * music, then loads WinningScreen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameController : MonoBehaviour
{
    public static GameController Instance { get; private set; }

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public void GameOver()
    {
        SceneManager.LoadScene("GameOverScreen");
    }
    
    public void WinGame()
    {
        if (PlayerScript.Instance != null)
        {
            int score = PlayerScript.Instance.GetScore();
            PlayerPrefs.SetInt("LastScore", score);
            PlayerPrefs.Save();

            // The player survives scene loads, so it has to be destroyed here or it would carry
            // into the winning screen.
            Destroy(PlayerScript.Instance.gameObject);
        }
        
        GameObject music = FindObjectOfType<MusicPlayer>()?.gameObject;
        if (music != null)
        {
            Destroy(music);
        }

        SceneManager.LoadScene("WinningScreen");
    }
}
