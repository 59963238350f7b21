/*
 * Joins spawnCorpse's list while enabled and forwards each raised GameObject to
 * spawnCorpseResponse.
 */
using UnityEngine;
using UnityEngine.Events;

public class SpawnCorpseTy_GE_Listener : MonoBehaviour
{
    public SpawnCorpseTy_GE spawnCorpse;
    public UnityEvent<GameObject> spawnCorpseResponse;


    /// <summary>
    /// Binds to the asset in spawnCorpse at enable time.
    /// </summary>
    private void OnEnable()
    {
        spawnCorpse.RegisterListener(this);
    }

    private void OnDisable()
    {
        spawnCorpse.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject deadBug)
    {
        spawnCorpseResponse.Invoke(deadBug);
    }
}
