/*
 * Shows the score from the PlayerScript found when the scene starts as "Score: N" on this object's
 * TMP_Text, refreshing it every frame.
 */
using TMPro;
using UnityEngine;

public class ScoreDisplayer : MonoBehaviour
{
    TMP_Text scoreText;
    PlayerScript playerScript;

    void Start()
    {
        scoreText = GetComponent<TMP_Text>();
        playerScript = FindObjectOfType<PlayerScript>();
        UpdateScore(playerScript.GetScore());
    }

    // Update is called once per frame
    void Update()
    {
        scoreText.text = "Score: " + playerScript.GetScore().ToString();
    }

    /// <summary>
    /// A value passed in directly is overwritten by Update on the next frame.
    /// </summary>
    public void UpdateScore(int score)
    {
        scoreText.text = "Score: " + score.ToString();
    }

}
