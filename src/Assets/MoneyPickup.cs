/*
 * A pickup that adds value, 5 by default, to the player's score.
 */
using UnityEngine;

public class MoneyPickup : Pickup
{
    [SerializeField] private int value = 5;

    protected override void OnPickup(PlayerScript player)
    {
        player.AddScore(value);
    }
}
