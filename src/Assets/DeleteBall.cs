/*
 * Removes the object once its renderer is no longer seen by any camera.
 */
using UnityEngine;

public class DeleteBall : MonoBehaviour
{
    void OnBecameInvisible()
    {
        Destroy(gameObject);
    }
}
