/*
 * Spawns spawnCap Tyranids, one controller call each, every time a collider tagged "Circle" enters
 * this trigger; a spawnCap of zero or less spawns none.
 */
using UnityEngine;

public class EncounterTrigger : MonoBehaviour
{
    [SerializeField] private int spawnCap;
    [SerializeField] private TyranidSpawnController tySpawnController;

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("Circle"))
        {
            SpawnFromTrigger();
        }
    }

    private void SpawnFromTrigger()
    {
        for (var i = 0; i < spawnCap; i++)
        {
            tySpawnController.SpawnTyranids(1);
        }
    }
}
