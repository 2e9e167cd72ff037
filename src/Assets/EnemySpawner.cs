/*
 * Spawns enemies in waves picked at random from a list. Each wave instantiates its enemy count at
 * the first path point and hands every enemy the wave config for pathing. Spawns within a wave are
 * spaced by the wave's delay plus up to one second, with a random pause between waves.
 */
using System.Collections;
using System.Collections.Generic;    
using UnityEngine;

public class EnemySpawner : MonoBehaviour
{
    [SerializeField] private List<WaveConfig> waveConfigList;
    [SerializeField] private float minSpawnDelay = 1f;
    [SerializeField] private float maxSpawnDelay = 3f;
    [SerializeField] private bool looping = false;

    IEnumerator Start()
    {
        do
        {
            yield return StartCoroutine(SpawnWavesRandomly());
        }
        while (looping);
    }


    private IEnumerator SpawnAllEnemiesInWave(WaveConfig waveConfig)
    {
        for(int enemyCount = 0; enemyCount < waveConfig.GetNumberOfEnemies(); enemyCount++)
        {
            var newEnemy = Instantiate(
                waveConfig.GetEnemyPrefab(),
                waveConfig.GetPathPrefab()[0].position,
                Quaternion.identity);

            newEnemy.GetComponent<EnemyPathing>().SetWaveConfig(waveConfig);
            // With a time between spawns of 2, the wait falls anywhere from 2 to 3 seconds.
            float randomTimeBetweenSpawns = Random.Range(
                waveConfig.GetTimeBetweenSpawns(),
                waveConfig.GetTimeBetweenSpawns() + 1f
                );
            yield return new WaitForSeconds(randomTimeBetweenSpawns);
        }
    }
    
    private IEnumerator SpawnWavesRandomly()
    {
        while (true)
        {
            // Integer Random.Range excludes the upper bound, so any index from 0 to Count-1 can be
            // picked; an empty list throws on this index.
            WaveConfig randomWave = waveConfigList[Random.Range(0, waveConfigList.Count)];
            // Waits for the whole wave to finish spawning before the pause between waves begins.
            yield return StartCoroutine(SpawnAllEnemiesInWave(randomWave));

            // Each pause draws a fresh delay between minSpawnDelay and maxSpawnDelay, by default 1
            // to 3 seconds.
            float randomWaveDelay = Random.Range(minSpawnDelay, maxSpawnDelay);
            yield return new WaitForSeconds(randomWaveDelay);
        }
    }
}
