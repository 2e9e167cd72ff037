/*
 * A pickup that, once collected, adds crownValue (default 20) to the player's score.
 */
using UnityEngine;

public class CrownPickup : Pickup
{
    [SerializeField] private int crownValue = 20;

    protected override void OnPickup(PlayerScript player)
    {
        player.AddScore(crownValue);
    }
}
