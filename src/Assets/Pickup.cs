/*
 * Base for collectibles: Collect applies the subclass effect to the player first, then destroys
 * the pickup.
 */
using UnityEngine;

public abstract class Pickup : MonoBehaviour, IPickup
{
    protected abstract void OnPickup(PlayerScript player); 

    public void Collect(PlayerScript player)
    {
        OnPickup(player);
        Destroy(gameObject);
    }
}
