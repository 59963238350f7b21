using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenuAttribute(menuName = "Game Events/Combat/TakeDamageMarines_GE")]
public class TakeDamageMarines_GE : ScriptableObject
{
    //List of all listeners that are on this event.
    public List<TakeDamageMarines_GE_Listener> listeners = new List<TakeDamageMarines_GE_Listener>();

    /// <summary>
    /// Calls the OnEventRaised function for all curent listeners.
    /// </summary>
    public void Raise(GameObject damagedTarget, int damageIterations)
    {
        // Iterates from the end so a listener that unregisters during its response, for example a
        // target removed after taking damage, does not make the loop skip another listener.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(damagedTarget, damageIterations);
        }
    }

    /// <summary>
    /// Adds a listener to the listeners list, if not currently on it.
    /// </summary>
    public void RegisterListener(TakeDamageMarines_GE_Listener listener)
    {
        // One entry per listener, so the damage is handled once per listener per raise.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Removes a listener from the listeners list, if currently on it.
    /// </summary>
    public void UnregisterListener(TakeDamageMarines_GE_Listener listener)
    {
        // Removing a listener that is absent does nothing.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
