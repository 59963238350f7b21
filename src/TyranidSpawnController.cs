using UnityEngine;

/// <summary>
/// Spawns tyranids from the cargo bay pool at random spawn points, as the cargo bay fights do.
/// </summary>
public class TyranidSpawnController : MonoBehaviour
{
    [SerializeField] private CargoBayPool pool;
    [SerializeField] private GameObject[] spawnPoints;

    /// <summary>
    /// Each of the count spawns is a hormagaunt or termagant batch (Random.Range(1, 3)) at a
    /// random spawn point.
    /// </summary>
    public void SpawnTyranids(int count)
    {
        for (int i = 0; i < count; i++)
        {
            GameObject spawnPoint = spawnPoints[Random.Range(0, spawnPoints.Length)];
            pool.SpawnTyranid(Random.Range(1, 3), spawnPoint);
        }
    }
}
