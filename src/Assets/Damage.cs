/*
 * Deals damage scaled by the stored difficulty to the first damageable object that enters this
 * trigger, then removes this object.
 */
using UnityEngine;

public class Damage : MonoBehaviour
{
	[SerializeField] private int baseDamage = 10; 

	public int GetDamageAmount()
	{
		int diff = PlayerPrefs.GetInt("Difficulty", 2); 
		float mult;

		// Difficulty 1 gives 0.7, difficulty 3 gives 1.5, and 2 or any other value gives 1; with
		// baseDamage 10 that is 7, 15 or 10 after rounding.
		switch (diff)
		{
			case 1: mult = 0.7f; break;
			case 3: mult = 1.5f; break;
			default: mult = 1f; break;
		}

		return Mathf.RoundToInt(baseDamage * mult);
	}

	private void OnTriggerEnter2D(Collider2D collision)
	{
		if (collision.TryGetComponent<IDamageable>(out var damageable))
		{
            damageable.TakeDamage(GetDamageAmount());
            GetComponent<Collider2D>().enabled = false; 
            Destroy(gameObject);
            
		}
        
	}
}
