/*
 * Keeps one music object across scenes: a copy that wakes while another exists destroys itself,
 * and otherwise it is marked to survive loads.
 */
using UnityEngine;

public class MusicPlayer : MonoBehaviour
{
    void Awake()
    {
        SetupSingleton();
    }

    private void SetupSingleton()
    {
        if (FindObjectsOfType<MusicPlayer>().Length > 1)
        {
            Destroy(gameObject);
        }
        else
        {
            DontDestroyOnLoad(gameObject);
        }
    }
}
