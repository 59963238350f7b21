/*
 * Holds the prefabs for the six tyranid bioforms, so that spawning code can create them from this
 * one asset.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/Spawning/Tyranid Spawn SO")]
public class SpawnTyranidsSO : ScriptableObject
{
    public GameObject hormagauntPrefab;

    public GameObject termagantPrefab;

    public GameObject warriorPrefab;

    public GameObject carnifexPrefab;
    
    public GameObject lictorPrefab;
    
    public GameObject neurothropePrefab;
}
