/*
 * Moves an enemy along its WaveConfig waypoint path at the config's enemy speed, scaled by the
 * saved difficulty, and destroys it after the last waypoint. The config comes from the serialized
 * field or from SetWaveConfig, and it must be set before Start reads it.
 */
using System.Collections.Generic;
using UnityEngine;

public class EnemyPathing : MonoBehaviour
{
    [SerializeField] private WaveConfig waveConfig;

    private List<Transform> waypointsList;
    private float moveSpeed;
    private int waypointIndex = 0;

    void Start()
    {
        moveSpeed = waveConfig.GetEnemyMoveSpeed();
        // Scaling happens before any movement, so every frame uses the adjusted speed.
        ApplyDifficultySpeed();
        waypointsList = waveConfig.GetPathPrefab();
        transform.position = waypointsList[0].position;
    }


    void Update()
    {
        EnemyMove();
    }

    private void ApplyDifficultySpeed()
    {
        // A missing key counts as 2, which is normal speed, and values outside 1 to 3 leave the
        // speed unchanged; for example, speed 5 on difficulty 3 becomes 6.5.
        int difficulty = PlayerPrefs.GetInt("Difficulty", 2); 
        switch (difficulty)
        {
            case 1: 
                moveSpeed *= 0.8f;
                break;
            case 2: 
                moveSpeed *= 1.0f;
                break;
            case 3: 
                moveSpeed *= 1.3f;
                break;
        }
    }

    private void EnemyMove()
    {
        if(waypointIndex < waypointsList.Count)
        {
            Vector3 targetPos = waypointsList[waypointIndex].position;
            targetPos.z = 0f;

            float movementStep = moveSpeed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, targetPos, movementStep);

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

    public void SetWaveConfig (WaveConfig waveConfigToSet)
    {
        waveConfig = waveConfigToSet;
    }
}
