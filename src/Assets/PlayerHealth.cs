/*
 * Tracks the player's health, set from the stored difficulty at start, and absorbs hits. An active
 * shield cancels one hit entirely. Otherwise damage is subtracted with sound and particles, and
 * reaching zero triggers game over.
 */
using UnityEngine;

public class PlayerHealth : MonoBehaviour, IDamageable
{
    [SerializeField] private int health;
    [SerializeField] private AudioClip hitSound;
    [SerializeField] [Range(0f, 1f)] private float soundVolume = 0.5f;
    [SerializeField] private GameObject explosionParticles;
    [SerializeField] private GameObject shieldVisual;

    private bool shieldActive = false;

    private void Start()
    {
        ApplyDifficultyHealth();

        if (shieldVisual != null)
        {
            shieldVisual.SetActive(false);
        }
    }

    private void ApplyDifficultyHealth()
    {
        int difficulty = PlayerPrefs.GetInt("Difficulty", 2);
        // Difficulty 1, 2 and 3 give 150, 100 and 80; any other value leaves the inspector's
        // health unchanged.
        switch (difficulty)
        {
            case 1: 
                health = 150;
                break;
            case 2: 
                health = 100;
                break;
            case 3: 
                health = 80;
                break;
        }
    }

    public void TakeDamage(int damageAmount)
    {
        // The shield takes the whole hit whatever its size and is used up, so one ShieldPickup
        // blocks exactly one hit.
        if (shieldActive)
        {
            shieldActive = false;

            if (shieldVisual != null)
            {
                shieldVisual.SetActive(false);
            }
        }
        else
        {
            health -= damageAmount;
            AudioSource.PlayClipAtPoint(hitSound, Camera.main.transform.position, soundVolume);
            Instantiate(explosionParticles, transform.position, Quaternion.identity);

            // On difficulty 3 with base damage 10, each hit deals 15: 80 health leaves 5 after
            // five hits, and the sixth brings it to -10 and ends the game.
            if (health <= 0)
            {
                GameController.Instance.GameOver();
                Destroy(gameObject);
            }
        }
    }

    public void ActivateShield()
    {
        shieldActive = true;
        if (shieldVisual != null)
        {
            shieldVisual.SetActive(true);
        }
    }

    public int GetHealth()
    {
        return health;
    }
}
