using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each raise passes the target to every registered listener.
/// </summary>
[CreateAssetMenuAttribute(menuName = "Game Events/Combat/EnemyUnarmed_GE")]
public class EnemyUnarmed_GE : ScriptableObject
{
    //List of all listeners that are on this event.
    public List<EnemyUnarmed_GE_Listener> listeners = new List<EnemyUnarmed_GE_Listener>();

    /// <summary>
    /// Calls the OnEventRaised function for all curent listeners.
    /// </summary>
    public void Raise(GameObject target)
    {
        // Iterates from the end so listeners that unregister during their response do not make the
        // loop skip another one.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(target);
        }
    }

    /// <summary>
    /// Adds a listener to the listeners list, if not currently on it.
    /// </summary>
    public void RegisterListener(EnemyUnarmed_GE_Listener listener)
    {
        // Keeps each listener in the list at most once, so it gets one call per raise.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Removes a listener from the listeners list, if currently on it.
    /// </summary>
    public void UnregisterListener(EnemyUnarmed_GE_Listener listener)
    {
        // Unregistering a listener that was never added does nothing.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
