/*
 * Counts a level down and, at zero, ends it. It halts the money spawners, clears every enemy and
 * money bag, and swaps the timer label for a prepare message. After three seconds it moves Level1
 * to Level2 or finishes Level2 through the win flow.
 */
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelTimer : MonoBehaviour
{
    [SerializeField] private float timeUntilNextLevel = 60f; 
    [SerializeField] private TMP_Text timerText;
    [SerializeField] private TMP_Text prepareText;


    private float timer;
    /// <summary>
    /// Set as the transition coroutine begins, so later frames return early in Update and no second
    /// transition starts.
    /// </summary>
    private bool transitionStarted = false;

    void Start()
    {
        timer = timeUntilNextLevel;
        prepareText.gameObject.SetActive(false);
    }

    void Update()
    {
        if (transitionStarted) return;

        timer -= Time.deltaTime;
        // Ceil rounds the remaining time up: 59.2 seconds shows as 60s and 0.4 shows as 1s.
        timerText.text = "Survive for: " + Mathf.Ceil(timer).ToString() + "s";

        if (timer <= 0f && !transitionStarted)
        {
            StartCoroutine(HandleLevelTransition());
        }
    }

    private IEnumerator HandleLevelTransition()
    {
        transitionStarted = true;

        SpawnMoney[] spawners = FindObjectsOfType<SpawnMoney>();
        foreach (SpawnMoney spawner in spawners)
        {
            // This ends the spawn loops started in SpawnMoney.Start, so no new pickups fall during
            // the three-second pause.
            spawner.StopAllCoroutines();
        }

        EnemyPathing[] allEnemies = FindObjectsOfType<EnemyPathing>();
        foreach (EnemyPathing enemy in allEnemies)
        {
            Destroy(enemy.gameObject);
        }

        Money[] allMoney = FindObjectsOfType<Money>();
        foreach (Money moneyBag in allMoney)
        {
            Destroy(moneyBag.gameObject);
        }

        prepareText.gameObject.SetActive(true);
       timerText.gameObject.SetActive(false);

        yield return new WaitForSeconds(3f);
        LoadNextLevel();
    }

    private void LoadNextLevel()
    {
        string currentScene = SceneManager.GetActiveScene().name;

        // Scene names are compared exactly, and any other scene does nothing after the wait.
        if (currentScene == "Level1")
        {
            SceneManager.LoadScene("Level2");
        }
        else if (currentScene == "Level2")
        {
            if (GameController.Instance != null)
            {
                GameController.Instance.WinGame();
            }
            else
            {
                // Without a GameController, only the music removal and the scene load happen here;
                // no score is saved and the player object stays.
                GameObject music = FindObjectOfType<MusicPlayer>()?.gameObject;
                if (music != null)
                {
                    Destroy(music);
                }

                SceneManager.LoadScene("WinningScreen");
            }
        }
    }
}
