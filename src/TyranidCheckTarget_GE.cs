using System.Collections.Generic;
using UnityEngine;
using Pathfinding;

//Create AssetMenu makes the editor show this option.
//Since this is an asset, it gets saved in memory.
[CreateAssetMenuAttribute(menuName = "Game Events/Combat/TyranidCheckTarget_GE")]
public class TyranidCheckTarget_GE : ScriptableObject
{
    //List of all listeners that are on this event.
    public List<TyranidCheckTarget_GE_Listener> listeners = new List<TyranidCheckTarget_GE_Listener>();

    /// <summary>
    /// Calls the OnEventRaised function for all curent listeners.
    /// </summary>
    public void Raise()
    {
        // Goes backwards so a listener whose check response disables or unregisters it does not
        // make the loop skip the next listener. No data is sent, so each response has to find its
        // own target.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised();
        }
    }

    /// <summary>
    /// Adds a listener to the listeners list, if not currently on it.
    /// </summary>
    public void RegisterListener(TyranidCheckTarget_GE_Listener listener)
    {
        // Duplicate guard: each listener checks at most once per raise.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Removes a listener from the listeners list, if currently on it.
    /// </summary>
    public void UnregisterListener(TyranidCheckTarget_GE_Listener listener)
    {
        // Unregistering when not registered does nothing.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
