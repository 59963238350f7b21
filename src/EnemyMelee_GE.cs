using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each raise passes the target to every registered listener.
/// </summary>
[CreateAssetMenuAttribute(menuName = "Game Events/Combat/EnemyMelee_GE")]
public class EnemyMelee_GE : ScriptableObject
{
    //List of all listeners that are on this event.
    public List<EnemyMelee_GE_Listener> listeners = new List<EnemyMelee_GE_Listener>();

    /// <summary>
    /// Calls the OnEventRaised function for all curent listeners.
    /// </summary>
    public void Raise(GameObject target)
    {
        // Goes backwards so a response that disables its own object, and with it unregisters, does
        // not shift an unvisited listener into a visited slot.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(target);
        }
    }

    /// <summary>
    /// Adds a listener to the listeners list, if not currently on it.
    /// </summary>
    public void RegisterListener(EnemyMelee_GE_Listener listener)
    {
        // Without this check a listener enabled twice would get the target twice per raise.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Removes a listener from the listeners list, if currently on it.
    /// </summary>
    public void UnregisterListener(EnemyMelee_GE_Listener listener)
    {
        // Unregistering twice, or before any register, does nothing.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
