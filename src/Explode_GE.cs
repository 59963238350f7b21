using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each raise passes the target to every registered explode listener.
/// </summary>
[CreateAssetMenuAttribute(menuName = "Game Events/Combat/Explode_GE")]
public class Explode_GE : ScriptableObject
{
    //List of all listeners that are on this event.
    public List<Explode_GE_Listener> listeners = new List<Explode_GE_Listener>();

    /// <summary>
    /// Calls the OnEventRaised function for all curent listeners.
    /// </summary>
    public void Raise(GameObject target)
    {
        // Goes backwards, so a response that disables its object, or one that is destroyed by the
        // explosion, can unregister without skipping the others.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(target);
        }
    }

    /// <summary>
    /// Adds a listener to the listeners list, if not currently on it.
    /// </summary>
    public void RegisterListener(Explode_GE_Listener listener)
    {
        // Prevents duplicate entries, so each listener runs once per explosion.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Removes a listener from the listeners list, if currently on it.
    /// </summary>
    public void UnregisterListener(Explode_GE_Listener listener)
    {
        // Removing a listener that is absent does nothing.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
