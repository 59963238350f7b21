/*
 * Fans an AttackActionEventData out to each registered Attack_GE_Listener, newest registration
 * first.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;

[CreateAssetMenu(menuName = "Game Events/Combat/Attack_GE")]
public class Attack_GE : ScriptableObject
{
    public List<Attack_GE_Listener> listeners = new List<Attack_GE_Listener>();


    public void Raise(AttackActionEventData attackActionEventData)
    {
        // Iterates in reverse, so a listener may unregister itself during its call without
        // shifting unvisited entries. A listener registered during the call lands past the current
        // index and is not called this pass.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(attackActionEventData);
        }
    }

    public void RegisterListener(Attack_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(Attack_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
