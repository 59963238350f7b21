using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each raise passes the effect object to every registered listener.
/// </summary>
[CreateAssetMenuAttribute(menuName = "Game Events/Combat/ExplosionEffect_GE")]
public class ExplosionEffect_GE : ScriptableObject
{
    //List of all listeners that are on this event.
    public List<ExplosionEffect_GE_Listener> listeners = new List<ExplosionEffect_GE_Listener>();

    /// <summary>
    /// Calls the OnEventRaised function for all curent listeners.
    /// </summary>
    public void Raise(GameObject obj)
    {
        // Iterates from the end so a listener that unregisters during its response leaves the rest
        // of the pass intact.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(obj);
        }
    }

    /// <summary>
    /// Adds a listener to the listeners list, if not currently on it.
    /// </summary>
    public void RegisterListener(ExplosionEffect_GE_Listener listener)
    {
        // Keeps one entry per listener, so an effect is never triggered twice on the same object.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Removes a listener from the listeners list, if currently on it.
    /// </summary>
    public void UnregisterListener(ExplosionEffect_GE_Listener listener)
    {
        // Unregistering when not registered does nothing.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
