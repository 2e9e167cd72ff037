/*
 * Drops three kinds of pickups at height spawnY, each from its own endless coroutine with a
 * separately tuned random interval. Money, crowns and shields spawn independently, so several can
 * appear close together. LevelTimer stops all three by calling StopAllCoroutines on this
 * component.
 */
using System.Collections;
using UnityEngine;

public class SpawnMoney : MonoBehaviour
{
    [Header("Money Settings")]
    [SerializeField] private GameObject moneyPrefab;
    [SerializeField] private float minMoneySpawnTime = 1f;
    [SerializeField] private float maxMoneySpawnTime = 3f;

    [Header("Crown Settings")]
    [SerializeField] private GameObject crownPrefab;
    [SerializeField] private float minCrownSpawnTime = 5f;
    [SerializeField] private float maxCrownSpawnTime = 10f;

    [Header("Shield Settings")]
    [SerializeField] private GameObject shieldPrefab; 
    [SerializeField] private float minShieldSpawnTime = 8f;
    [SerializeField] private float maxShieldSpawnTime = 15f;

    [Header("Spawn Area")]
    [SerializeField] private float spawnXMin = -3f;
    [SerializeField] private float spawnXMax = 3f;
    [SerializeField] private float spawnY = 6f;

    private void Start()
    {
        StartCoroutine(SpawnMoneyBags());
        StartCoroutine(SpawnCrowns());
        StartCoroutine(SpawnShields());
    }

    private IEnumerator SpawnMoneyBags()
    {
        // Each loop waits before spawning, so nothing appears at the very start; with the
        // defaults, money arrives every 1 to 3 seconds, crowns every 5 to 10 and shields every 8
        // to 15.
        while (true)
        {
            float delay = Random.Range(minMoneySpawnTime, maxMoneySpawnTime);
            yield return new WaitForSeconds(delay);

            // x is a random float between spawnXMin and spawnXMax, by default -3 to 3, the same as
            // PlayerMovement's default borders.
            Vector3 spawnPos = new Vector3(Random.Range(spawnXMin, spawnXMax), spawnY, 0f);
            Instantiate(moneyPrefab, spawnPos, Quaternion.identity);
        }
    }

    private IEnumerator SpawnCrowns()
    {
        while (true)
        {
            float delay = Random.Range(minCrownSpawnTime, maxCrownSpawnTime);
            yield return new WaitForSeconds(delay);

            Vector3 spawnPos = new Vector3(Random.Range(spawnXMin, spawnXMax), spawnY, 0f);
            Instantiate(crownPrefab, spawnPos, Quaternion.identity);
        }
    }
    
    private IEnumerator SpawnShields()
    {
        while (true)
        {
            float delay = Random.Range(minShieldSpawnTime, maxShieldSpawnTime);
            yield return new WaitForSeconds(delay);

            Vector3 spawnPos = new Vector3(Random.Range(spawnXMin, spawnXMax), spawnY, 0f);
            Instantiate(shieldPrefab, spawnPos, Quaternion.identity);
        }
    }
}
