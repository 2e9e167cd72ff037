/*
 * Holds one wave's serialized settings, read through getters: the enemy prefab, a path object
 * whose children are its waypoints, the enemy count, the spawn interval and the move speed. Their
 * defaults are 5, 0.5 and 2.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Enemy Wave Config")]
public class WaveConfig : ScriptableObject
{
    [SerializeField] private GameObject enemyPrefab;
    [SerializeField] private GameObject pathPrefab;
    [SerializeField] private float timeBetweenSpawns = 0.5f;
    [SerializeField] private int numberOfEnemies = 5;
    [SerializeField] private float enemyMoveSpeed = 2f;

    public GameObject GetEnemyPrefab()
    {
        return enemyPrefab;
    }

    public List<Transform> GetPathPrefab()
    {
        // Returns a new list on each call, with the children in order; a missing path gives an
        // empty list.
        List<Transform> pathList = new List<Transform>();
        if (pathPrefab != null)
        {
            foreach (Transform point in pathPrefab.transform)
            {
                pathList.Add(point);
            }
        }
        return pathList;
    }

    public float GetTimeBetweenSpawns()
    {
        return timeBetweenSpawns;
    }

    public int GetNumberOfEnemies()
    {
        return numberOfEnemies;
    }

    public float GetEnemyMoveSpeed()
    {
        return enemyMoveSpeed;
    }
}
