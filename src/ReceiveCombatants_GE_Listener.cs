/*
 * Subscribes to receive while enabled and invokes receiveResponse with no arguments on each raise.
 */
using UnityEngine;
using UnityEngine.Events;

public class ReceiveCombatants_GE_Listener : MonoBehaviour
{
    public ReceiveCombatants_GE receive;
    public UnityEvent receiveResponse;


    private void OnEnable()
    {
        receive.RegisterListener(this);
    }

    private void OnDisable()
    {
        receive.UnregisterListener(this);
    }

    public void OnEventRaised()
    {
        receiveResponse.Invoke();
    }
}
