using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Shared event with no payload telling every registered listener to issue orders.
/// </summary>
[CreateAssetMenu(menuName = "Game Events/Tyranids/AI/Give Orders GE")]
public class GiveOrders_GE : ScriptableObject
{
    /// <summary>
    /// Calls this event if another script invokes the Raise method of this event.
    /// Raises this event call through a list and invokes the listeners OnEventRaised method.
    /// </summary>
    public void Raise()
    {
        // Backwards so a listener removing itself mid-raise does not skip another.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised();
        }
    }
    /// <summary>
    /// Lets this event know that an object has been added to the list with it.
    /// </summary>
    /// <param name="listener"> A listener for this event, defined by the object themselves in the editor, from a child that must have the GiveOrders_GE_Listener script. </param>
    public void RegisterListener(GiveOrders_GE_Listener listener)
    {
        // Keeps each listener once, so orders are issued once per Raise.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }
    /// <summary>
    /// Removes an object experiencing OnDisable from the list, meaning they no longer want to listen for this event being called.
    /// </summary>
    /// <param name="listener"> A listener for this event, defined by the object themselves in the editor, from a child that must have the GiveOrders_GE_Listener script. </param>
    public void UnregisterListener(GiveOrders_GE_Listener listener)
    {
        // Does nothing for listeners never added.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
    /// <summary>
    /// Serialized with the asset; tracks enabled listeners only.
    /// </summary>
    public List<GiveOrders_GE_Listener> listeners = new List<GiveOrders_GE_Listener>();
}
