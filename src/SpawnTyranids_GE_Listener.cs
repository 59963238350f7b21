/*
 * Registers with the spawnTyranid asset while enabled, and each raise passes the tyranid to
 * spawnTyranidResponse. Disabling the component removes it from the asset's list.
 */
using UnityEngine;
using UnityEngine.Events;

public class SpawnTyranids_GE_Listener : MonoBehaviour
{
    public SpawnTyranids_GE spawnTyranid;
    public UnityEvent<GameObject> spawnTyranidResponse;

    private void OnEnable()
    {
        spawnTyranid.RegisterListener(this);
    }

    private void OnDisable()
    {
        spawnTyranid.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject tyranid)
    {
        spawnTyranidResponse.Invoke(tyranid);
    }
}
