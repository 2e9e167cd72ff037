using TMPro;
using UnityEngine;

public class HealthDisplay : MonoBehaviour
{
    TMP_Text Health;
    PlayerHealth playerHealth;

    void Start()
    {
        Health = GetComponent<TMP_Text>();
        playerHealth = FindObjectOfType<PlayerHealth>();
        Updatehealth(playerHealth.GetHealth());
    }

    void Update()
    {
        Health.text  = "Health: " + playerHealth.GetHealth().ToString();
    }

    public void Updatehealth( int health)
    {
        Health.text  = "Health: " + health.ToString();
    }


}
