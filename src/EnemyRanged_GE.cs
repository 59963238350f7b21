using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each raise hands the same target to every registered listener.
/// </summary>
[CreateAssetMenuAttribute(menuName = "Game Events/Combat/EnemyRanged_GE")]
public class EnemyRanged_GE : ScriptableObject
{
    //List of all listeners that are on this event.
    public List<EnemyRanged_GE_Listener> listeners = new List<EnemyRanged_GE_Listener>();

    /// <summary>
    /// Calls the OnEventRaised function for all curent listeners.
    /// </summary>
    public void Raise(GameObject target)
    {
        // Goes backwards so a response that unregisters its own listener mid-raise does not cause
        // the next listener to be skipped.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(target);
        }
    }

    /// <summary>
    /// Adds a listener to the listeners list, if not currently on it.
    /// </summary>
    public void RegisterListener(EnemyRanged_GE_Listener listener)
    {
        // Duplicate guard: a listener that is enabled again without being disabled still gets one
        // call per raise.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Removes a listener from the listeners list, if currently on it.
    /// </summary>
    public void UnregisterListener(EnemyRanged_GE_Listener listener)
    {
        // Removing a listener that is absent does nothing.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
