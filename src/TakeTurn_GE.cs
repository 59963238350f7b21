/*
 * Passes an attacker GameObject to every TakeTurn_GE_Listener in its list.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;

[CreateAssetMenu(menuName = "Game Events/Combat/TakeTurn_GE")]
public class TakeTurn_GE : ScriptableObject
{
    public List<TakeTurn_GE_Listener> listeners = new List<TakeTurn_GE_Listener>();


    public void Raise(GameObject attacker)
    {
        // Reverse loop: with A then B registered, B runs first. A listener may unregister itself
        // while running without another being skipped.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(attacker);
        }
    }

    public void RegisterListener(TakeTurn_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(TakeTurn_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
