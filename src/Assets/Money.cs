/*
 * Removes itself when touched by a collider tagged Player that carries a PlayerScript; its value
 * is only exposed through GetValue.
 */
using UnityEngine;

public class Money : MonoBehaviour
{
    [SerializeField] private int value = 5;

    public int GetValue()
    {
        return value;   
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player") && collision.GetComponent<PlayerScript>() != null)
        {
            Destroy(gameObject);
        }
        
    }
}
