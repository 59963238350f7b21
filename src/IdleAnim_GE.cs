/*
 * Asset event that sends MovementEventData to every registered IdleAnim_GE_Listener. Registering
 * is idempotent, and unregistering a listener that is not present changes nothing.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

[CreateAssetMenu(menuName = "Game Events/Animations/Idle_GE")]
public class IdleAnim_GE : ScriptableObject
{
    public List<IdleAnim_GE_Listener> listeners = new List<IdleAnim_GE_Listener>();

    public void Raise(MovementEventData moveData)
    {
        // Runs from the last index so that a listener dropping out while it responds does not
        // cause a skip.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(moveData);
        }
    }

    public void RegisterListener(IdleAnim_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(IdleAnim_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
