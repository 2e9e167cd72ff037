/*
 * Drives the difficulty menu. It clears any stored difficulty on load and mirrors the dropdown
 * choice in a label. On start it stores the dropdown index plus one, so the first option is 1,
 * then drops the persistent music and loads Level1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class DifficultyManager : MonoBehaviour
{
    [SerializeField] private TMP_Dropdown difficultyDropdown;
    [SerializeField] private TMP_Text difficultyDisplayText;

    private void Awake()
    {
        // With the key gone, damage and health code fall back to their default of 2 until
        // StartGame writes a value.
        PlayerPrefs.DeleteKey("Difficulty");
        PlayerPrefs.Save();
    }

    void Start()
    {
        UpdateDifficultyText();

        difficultyDropdown.onValueChanged.AddListener(delegate {
            UpdateDifficultyText();
        });
    }

    public void UpdateDifficultyText()
    {
        
        string selected = difficultyDropdown.options[difficultyDropdown.value].text;

        
        difficultyDisplayText.text = "Selected Difficulty: " + selected;
    }

    public void StartGame()
    {
        int selectedDifficulty = difficultyDropdown.value + 1;

        PlayerPrefs.SetInt("Difficulty", selectedDifficulty);
        PlayerPrefs.Save();

        // Destroying the persistent MusicPlayer here keeps the menu music from carrying into the
        // level.
        GameObject music = FindObjectOfType<MusicPlayer>()?.gameObject;
        if (music != null)
        {
            Destroy(music);
        }

        SceneManager.LoadScene("Level1");
    }
}
