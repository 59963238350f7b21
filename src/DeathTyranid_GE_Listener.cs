/*
 * Keeps itself registered with deadTyranid while enabled, and forwards the GameObject and the int,
 * in that order, to the two-argument deadTyranidResponse.
 */
using UnityEngine;
using UnityEngine.Events;

public class DeathTyranid_GE_Listener : MonoBehaviour
{
    public DeathTyranid_GE deadTyranid;
    public UnityEvent<GameObject, int> deadTyranidResponse;

    private void OnEnable()
    {
        deadTyranid.RegisterListener(this);
    }

    private void OnDisable()
    {
        deadTyranid.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject deadBug, int tyranidType)
    {
        deadTyranidResponse.Invoke(deadBug, tyranidType);
    }
}
