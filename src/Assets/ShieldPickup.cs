/*
 * A pickup that arms the player's one-hit shield on its PlayerHealth.
 */
using UnityEngine;

public class ShieldPickup : Pickup
{
    protected override void OnPickup(PlayerScript player)
    {
        player.GetComponent<PlayerHealth>().ActivateShield();
    }
}
