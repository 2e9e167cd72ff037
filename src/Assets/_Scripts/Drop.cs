/*
 * Moves the object down at fallSpeed per second and destroys it once its world y falls below -6.
 */
using UnityEngine;

public class Drop : MonoBehaviour
{
    [SerializeField] private float fallSpeed = 3.0f;

    void Update()
    {
        transform.Translate(Vector2.down * fallSpeed * Time.deltaTime);

        if (transform.position.y < -6f)
        {
            Destroy(gameObject);
        }
    }
}
