using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenuAttribute(menuName = "Game Events/Combat/IterationDebuff_GE")]
public class IterationDebuff_GE : ScriptableObject
{
    //List of all listeners that are on this event.
    public List<IterationDebuff_GE_Listener> listeners = new List<IterationDebuff_GE_Listener>();

    /// <summary>
    /// Calls the OnEventRaised function for all curent listeners.
    /// </summary>
    public void Raise(int iterationCost)
    {
        // Goes backwards so listeners that unregister during their response do not cause another
        // listener to be skipped. Every listener receives the same cost value.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(iterationCost);
        }
    }

    /// <summary>
    /// Adds a listener to the listeners list, if not currently on it.
    /// </summary>
    public void RegisterListener(IterationDebuff_GE_Listener listener)
    {
        // Keeps each listener listed once, so a debuff is not applied twice by one listener.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Removes a listener from the listeners list, if currently on it.
    /// </summary>
    public void UnregisterListener(IterationDebuff_GE_Listener listener)
    {
        // Unregistering an unlisted listener does nothing.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
