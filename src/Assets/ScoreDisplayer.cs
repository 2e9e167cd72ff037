using TMPro;
using UnityEngine;

public class ScoreDisplayer : MonoBehaviour
{
    TMP_Text Score;
    PlayerScript playerscript;

    void Start()
    {
        Score = GetComponent<TMP_Text>();
        playerscript = FindObjectOfType<PlayerScript>();
        UpdateScore(playerscript.GetScore());
    }

    // Update is called once per frame
    void Update()
    {
        Score.text = "Score: " + playerscript.GetScore().ToString();
    }

    public void UpdateScore(int score)
    {
        Score.text = "Score: " + score.ToString();
    }

}
