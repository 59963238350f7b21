/*
 * Signals each registered NextAttacker_GE_Listener, with no payload, when Raise is called.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;

[CreateAssetMenu(menuName = "Game Events/Combat/NextAttacker_GE")]
public class NextAttacker_GE : ScriptableObject
{
    public List<NextAttacker_GE_Listener> listeners = new List<NextAttacker_GE_Listener>();
    public void Raise()
    {
        // Reverse order lets a listener unregister itself while being called; removing index i
        // shifts only entries already visited.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised();
        }
    }

    /// <summary>
    /// Duplicates are ignored.
    /// </summary>
    public void RegisterListener(NextAttacker_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(NextAttacker_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
