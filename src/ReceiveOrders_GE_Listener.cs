/*
 * Registers with the assigned ReceiveOrders_GE while enabled and unregisters when disabled. It
 * passes each received tyranid object and orders string unchanged to ordersResponse.
 */
using UnityEngine;
using UnityEngine.Events;

public class ReceiveOrders_GE_Listener : MonoBehaviour
{
    public ReceiveOrders_GE orders;
    public UnityEvent<GameObject, string> ordersResponse;

    private void OnEnable()
    {
        orders.RegisterListener(this);
    }
    private void OnDisable()
    {
        orders.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject tyranid, string orders)
    {
        ordersResponse.Invoke(tyranid, orders);
    }
}
