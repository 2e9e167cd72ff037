/*
 * Moves this object along the waypoint path from its WaveConfigs, at that config's money speed,
 * and destroys it once it has passed the last waypoint.
 */
using System.Collections.Generic;
using UnityEngine;

public class MoneyPathing : MonoBehaviour
{
    [SerializeField] private WaveConfigs waveConfig;

    private List<Transform> waypointsList;
    private float moveSpeed;
    private int waypointIndex = 0;

    void Start()
    {
        moveSpeed = waveConfig.GetMoneyMoveSpeed();
        waypointsList = waveConfig.GetPathPrefab();
        // The object starts on the first waypoint, so the path needs at least one entry.
        transform.position = waypointsList[0].position;
    }


    void Update()
    {
        MoneyMove();
    }

    private void MoneyMove()
    {
        if(waypointIndex < waypointsList.Count)
        {
            Vector3 targetPos = waypointsList[waypointIndex].position;
            targetPos.z = 0f;

            float movementStep = moveSpeed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, targetPos, movementStep);

            // The equality check works because MoveTowards lands exactly on the target once the
            // step covers the remaining distance.
            if (transform.position == targetPos)
            {
                waypointIndex++;
            }
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public void SetWaveConfig (WaveConfigs waveConfigToSet)
    {
        waveConfig = waveConfigToSet;
    }
}
