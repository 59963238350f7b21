using System.Collections.Generic;
using UnityEngine;

//Create AssetMenu makes the editor show this option.
//Since this is an asset, it gets saved in memory.
[CreateAssetMenuAttribute(menuName = "Game Events/Combat/FindTargets_GE")]
public class FindTargets_GE : ScriptableObject
{
    //List of all listeners that are on this event.
    public List<FindTargets_GE_Listener> listeners = new List<FindTargets_GE_Listener>();

    /// <summary>
    /// Calls the OnEventRaised function for all curent listeners.
    /// </summary>
    public void Raise(FindTargetsEventData findTargetsData)
    {
        // Every listener gets the same data object, not a copy, so a response that changes its
        // fields changes what the listeners called after it see. Listeners are called from last
        // registered to first.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(findTargetsData);
        }
    }

    /// <summary>
    /// Adds a listener to the listeners list, if not currently on it.
    /// </summary>
    public void RegisterListener(FindTargets_GE_Listener listener)
    {
        // Prevents a listener from running twice per raise when it is enabled twice.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Removes a listener from the listeners list, if currently on it.
    /// </summary>
    public void UnregisterListener(FindTargets_GE_Listener listener)
    {
        // Removing a listener that is absent does nothing.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
