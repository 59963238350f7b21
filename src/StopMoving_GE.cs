/*
 * Keeps a list of StopMoving_GE_Listener components and passes one MovementEventData object to
 * each of them on Raise, most recently registered first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

[CreateAssetMenu(menuName = "Game Events/Movement/StopMoving_GE")]
public class StopMoving_GE : ScriptableObject
{
    public void Raise(MovementEventData moveData)
    {
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            // The same object goes to every listener, so any field a listener sets is still set
            // when the next listener receives it.
            listeners[i].OnEventRaised(moveData);
        }
    }
    public void RegisterListener(StopMoving_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }
    public void UnregisterListener(StopMoving_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
    public List<StopMoving_GE_Listener> listeners = new List<StopMoving_GE_Listener>();
}
