/*
 * Fires a prefab downward from this object's position every two seconds, starting immediately,
 * with an impulse of shootForce.
 */
using UnityEngine;

public class SpawnBall : MonoBehaviour
{
    public GameObject electricBallPrefab;
    public float shootForce = 10f;

    void Start()
    {
        // InvokeRepeating finds the method by its name string, so renaming ShootElectricBall
        // breaks this without a compiler error.
        InvokeRepeating("ShootElectricBall", 0f, 2f); 
    }

    void ShootElectricBall()
    {
        if (electricBallPrefab != null)
        {
            GameObject electricBall = Instantiate(electricBallPrefab, transform.position, Quaternion.identity);

            Rigidbody2D rb = electricBall.GetComponent<Rigidbody2D>();
            if (rb != null)
            {
                rb.AddForce(Vector2.down * shootForce, ForceMode2D.Impulse);
            }
        }
    }
}
