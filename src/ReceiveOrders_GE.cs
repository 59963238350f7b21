using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Shared event pairing an enemy object with an order string; every registered listener receives
/// both.
/// </summary>
[CreateAssetMenu(menuName = "Game Events/Tyranids/AI/ReceiveOrders_GE")]
public class ReceiveOrders_GE : ScriptableObject
{
    /// <summary>
    /// Calls this event if another script invokes the Raise method of this event.
    /// Raises this event call through a list and invokes the listeners OnEventRaised method.
    /// </summary>
    public void Raise(GameObject tyranid, string orders)
    {
        // Backwards so a listener unregistering during its response does not shift entries still
        // to be visited.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(tyranid, orders);
        }
    }
    /// <summary>
    /// Lets this event know that an object has been added to the list with it.
    /// </summary>
    /// <param name="listener"> A listener for this event, defined by the object themselves in the editor, from a child that must have the ReceiveOrders_GE_Listener script. </param>
    public void RegisterListener(ReceiveOrders_GE_Listener listener)
    {
        // Prevents a listener from receiving one order twice.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }
    /// <summary>
    /// Removes an object experiencing OnDisable from the list, meaning they no longer want to listen for this event being called.
    /// </summary>
    /// <param name="listener"> A listener for this event, defined by the object themselves in the editor, from a child that must have the ReceiveOrders_GE_Listener script. </param>
    public void UnregisterListener(ReceiveOrders_GE_Listener listener)
    {
        // Unregistering an absent listener is a no-op.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
    /// <summary>
    /// Serialized with the asset; only enabled listeners remain listed.
    /// </summary>
    public List<ReceiveOrders_GE_Listener> listeners = new List<ReceiveOrders_GE_Listener>();
}
