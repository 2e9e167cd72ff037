/*
 * Asset describing a money wave: the prefab, a path object whose children are the waypoints, a
 * random spawn interval, a count and a move speed, all read through getters.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Money Wave Config")]
public class WaveConfigs : ScriptableObject
{
    [SerializeField] private GameObject MoneyPreFab;
    [SerializeField] private GameObject pathPrefabb;
    [SerializeField] float minTimeBetweenSpawns = 6f;
    [SerializeField] float maxTimeBetweenSpawns = 10f;
    [SerializeField] int numberOfMoney = 5;
    [SerializeField] float MoneyMoveSpeed = 2.5f;

    public GameObject GetMoneyPreFab()
    {
        return MoneyPreFab;
    }

    public List<Transform> GetPathPrefab()
    {
        List<Transform> pathList = new List<Transform>();
        if (pathPrefabb != null)
        {
            // Enumerating a Transform yields only its direct children in hierarchy order, so
            // nested points are skipped; a missing path gives an empty list.
            foreach (Transform point in pathPrefabb.transform)
            {
                pathList.Add(point);
            }
        }
        return pathList;
    }

    public float GetRandomTimeSpawns()
    {
        // Each call draws a new value, by default between 6 and 10 seconds.
        return Random.Range(minTimeBetweenSpawns, maxTimeBetweenSpawns);
    }

    public int GetNumberOfMoney()
    {
        return numberOfMoney;
    }

    public float GetMoneyMoveSpeed()
    {
        return MoneyMoveSpeed;
    }
    
}
