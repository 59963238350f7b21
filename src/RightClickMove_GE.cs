using System.Collections.Generic;
using UnityEngine;

//Create AssetMenu makes the editor show this option.
//Since this is an asset, it gets saved in memory.
[CreateAssetMenuAttribute(menuName = "Game Events/Right Click/RightClickMove_GE")]
public class RightClickMove_GE : ScriptableObject
{
    //List of all listeners that are on this event.
    public List<RightClickMove_GE_Listener> listeners = new List<RightClickMove_GE_Listener>();

    /// <summary>
    /// Calls the OnEventRaised function for all curent listeners.
    /// </summary>
    public void Raise(MovementEventData movedata)
    {
        // Every listener gets the same move data instance, so changes made by one response are
        // seen by the listeners called after it. Listeners are called from last registered to
        // first.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(movedata);
        }
    }

    /// <summary>
    /// Adds a listener to the listeners list, if not currently on it.
    /// </summary>
    public void RegisterListener(RightClickMove_GE_Listener listener)
    {
        // Keeps one entry per listener, so a move order is not handled twice by the same listener.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Removes a listener from the listeners list, if currently on it.
    /// </summary>
    public void UnregisterListener(RightClickMove_GE_Listener listener)
    {
        // Removing an absent listener does nothing.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
