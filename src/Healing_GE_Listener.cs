/*
 * Joins healing's listener list while enabled and forwards every raised marine to healingResponse
 * unchanged.
 */
using UnityEngine;
using UnityEngine.Events;

public class Healing_GE_Listener : MonoBehaviour
{
    public Healing_GE healing;
    public UnityEvent<GameObject> healingResponse;


    private void OnEnable()
    {
        healing.RegisterListener(this);
    }

    private void OnDisable()
    {
        healing.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject marine)
    {
        healingResponse.Invoke(marine);
    }
}
