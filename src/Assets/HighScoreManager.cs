/*
 * Merges the last finished run into a persistent top-three table and shows it. It reads the
 * pending LastScore and name plus three stored score and name pairs, and inserts the run if it
 * qualifies. It then writes all six entries back and clears the pending run, so a reload cannot
 * insert it twice, and fills three labels.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class HighScoreManager : MonoBehaviour
{
    [SerializeField] private TMP_Text ScoreText1;
    [SerializeField] private TMP_Text ScoreText2;
    [SerializeField] private TMP_Text ScoreText3;

    void Start()
    {
        int lastScore      = PlayerPrefs.GetInt("LastScore",       -1);
        // When no name is stored, the run is recorded as Anonymous.
        string lastName    = PlayerPrefs.GetString("LastPlayerName","Anonymous");
        int h1Score = PlayerPrefs.GetInt("HighScore1", 0);
        string h1Name = PlayerPrefs.GetString("HighName1", "---");
        int h2Score = PlayerPrefs.GetInt("HighScore2", 0);
        string h2Name = PlayerPrefs.GetString("HighName2", "---");
        int h3Score = PlayerPrefs.GetInt("HighScore3", 0);
        string h3Name = PlayerPrefs.GetString("HighName3", "---");

        // A run only counts when it is positive and unequal to every stored score, so a tie with
        // any slot is never inserted and leaves LastScore pending.
        if (lastScore != -1 && lastScore > 0 &&
            lastScore != h1Score &&
            lastScore != h2Score &&
            lastScore != h3Score)
        {
            // Lower slots shift down to make room: with 50, 30 and 10 stored and 40 arriving, the
            // table becomes 50, 40, 30 and 10 drops out.
            if (lastScore > h1Score)
            {
                h3Score = h2Score;   h3Name = h2Name;
                h2Score = h1Score;   h2Name = h1Name;
                h1Score = lastScore; h1Name = lastName;
            }
            else if (lastScore > h2Score)
            {
                h3Score = h2Score;   h3Name = h2Name;
                h2Score = lastScore; h2Name = lastName;
            }
            else if (lastScore > h3Score)
            {
                h3Score = lastScore; h3Name = lastName;
            }

            PlayerPrefs.SetInt("HighScore1", h1Score);
            PlayerPrefs.SetString("HighName1", h1Name);
            PlayerPrefs.SetInt("HighScore2", h2Score);
            PlayerPrefs.SetString("HighName2", h2Name);
            PlayerPrefs.SetInt("HighScore3", h3Score);
            PlayerPrefs.SetString("HighName3", h3Name);

            // The reset sits inside the block, so a qualifying score lower than all three still
            // clears the pending run without changing the table.
            PlayerPrefs.SetInt("LastScore",      -1);
            PlayerPrefs.SetString("LastPlayerName","Anonymous");
            PlayerPrefs.Save();
        }

        ScoreText1.text = $"1st {h1Name} - {h1Score}";
        ScoreText2.text = $"2nd {h2Name} - {h2Score}";
        ScoreText3.text = $"3rd {h3Name} - {h3Score}";
    }
}
