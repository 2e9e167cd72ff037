/*
 * Persistent player singleton that owns the score. Trigger contacts with IPickup objects call
 * their Collect, and pickup effects feed back through AddScore. AddScore raises the score, plays
 * coin particles and sound, and pushes the new total to a ScoreDisplayer. GameController reads the
 * score through Instance when the run is won.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour
{
    public static PlayerScript Instance { get; private set; }

    private int score = 0;
    private PlayerHealth playerHealth;
    private ScoreDisplayer scoreDisplayer;

    [SerializeField] private GameObject coinParticles;
    [SerializeField] private AudioClip coinSound;
    [SerializeField] [Range(0f, 1f)] private float coinVolume = 0.5f;

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
            // Survives scene loads so the score carries from Level1 into Level2; later copies
            // destroy themselves.
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }

    private void Start()
    {
        playerHealth = GetComponent<PlayerHealth>();
        // The displayer is looked up once here, and since the object persists, Start does not run
        // again after a scene load.
        scoreDisplayer = FindObjectOfType<ScoreDisplayer>();
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.TryGetComponent<IPickup>(out var pickup))
        {
            pickup.Collect(this);
        }
    }

    

    public void AddScore(int amount)
    {
        score += amount;

        if (coinParticles != null)
        {
            GameObject particles = Instantiate(coinParticles, transform.position, Quaternion.identity);
            Destroy(particles, 1f);
        }

        if (coinSound != null)
        {
            AudioSource.PlayClipAtPoint(coinSound, Camera.main.transform.position, coinVolume);
        }

        scoreDisplayer?.UpdateScore(score);
    }

    public int GetScore()
    {
        return score;
    }
}
