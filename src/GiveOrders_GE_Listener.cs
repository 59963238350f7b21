/*
 * Registers with the orders asset while enabled and unregisters when disabled, so ordersResponse
 * runs only while this component is active.
 */
using UnityEngine;
using UnityEngine.Events;

public class GiveOrders_GE_Listener : MonoBehaviour
{
    public GiveOrders_GE orders;
    public UnityEvent ordersResponse;

    private void OnEnable()
    {
        orders.RegisterListener(this);
    }

    private void OnDisable()
    {
        orders.UnregisterListener(this);
    }

    public void OnEventRaised()
    {
        ordersResponse.Invoke();
    }
}
