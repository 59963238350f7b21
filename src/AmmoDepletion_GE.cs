/*
 * Hands an attacker GameObject to each registered AmmoDepletion_GE_Listener when Raise is called.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;

[CreateAssetMenu(menuName = "Game Events/Combat/AmmoDepletion_GE")]
public class AmmoDepletion_GE : ScriptableObject
{
    public List<AmmoDepletion_GE_Listener> listeners = new List<AmmoDepletion_GE_Listener>();
    public void Raise(GameObject attacker)
    {
        // Runs from the last index down, so with A, B, C registered, C hears first. A listener
        // that unregisters itself mid-loop does not cause another to be skipped.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(attacker);
        }
    }

    public void RegisterListener(AmmoDepletion_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(AmmoDepletion_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
