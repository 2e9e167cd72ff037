/*
 * Singleton holding a public score: the first instance persists across scene loads and any later
 * copy destroys itself.
 */
using UnityEngine;

public class ScoreManager2 : MonoBehaviour
{
    public static ScoreManager2 instance;
    public int score;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }
}
