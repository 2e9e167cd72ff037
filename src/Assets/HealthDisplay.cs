/*
 * Shows the player's health as "Health: N" on this object's TMP_Text, rewriting it every frame
 * from the PlayerHealth found when the scene starts.
 */
using TMPro;
using UnityEngine;

public class HealthDisplay : MonoBehaviour
{
    TMP_Text healthText;
    PlayerHealth playerHealth;

    void Start()
    {
        healthText = GetComponent<TMP_Text>();
        playerHealth = FindObjectOfType<PlayerHealth>();
        Updatehealth(playerHealth.GetHealth());
    }

    void Update()
    {
        healthText.text  = "Health: " + playerHealth.GetHealth().ToString();
    }

    public void Updatehealth( int health)
    {
        healthText.text  = "Health: " + health.ToString();
    }


}
