/*
 * Holds a serialized money amount and removes its object when hit.
 */
using UnityEngine;

public class MoneyCollect2 : MonoBehaviour
{
    [SerializeField] private int money2 = 1;

    public int Returnmoney2()
    {
        return money2;
    }

    public void Hit2()
    {
        Destroy(gameObject);
    }
}
