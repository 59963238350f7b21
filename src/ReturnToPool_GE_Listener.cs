/*
 * Registers with returnToPool while enabled, and relays the GameObject and the int, in the same
 * order, to returnToPoolResponse.
 */
using UnityEngine;
using UnityEngine.Events;

public class ReturnToPool_GE_Listener : MonoBehaviour
{
    public ReturnToPool_GE returnToPool;
    public UnityEvent<GameObject, int> returnToPoolResponse;

    private void OnEnable()
    {
        returnToPool.RegisterListener(this);
    }

    /// <summary>
    /// Leaving the list on disable stops a disabled component from being called.
    /// </summary>
    private void OnDisable()
    {
        returnToPool.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject deadBug, int tyranidType)
    {
        returnToPoolResponse.Invoke(deadBug, tyranidType);
    }
}
