using System.Collections.Generic;
using UnityEngine;

//Create AssetMenu makes the editor show this option.
//Since this is an asset, it gets saved in memory.
[CreateAssetMenu(menuName = "Game Events/Left Click/LeftClick_GE")]
public class LeftClick_GE : ScriptableObject
{
    //List of all listeners that are on this event.
    public List<LeftClick_GE_Listener> listeners = new List<LeftClick_GE_Listener>();

    /// <summary>
    /// Calls the OnEventRaised function for all curent listeners.
    /// </summary>
    public void Raise(LeftClickEventData leftClickEventData)
    {
        // Every listener receives the same data instance, and each one overwrites its listener
        // field. Listeners are called from last registered to first, so after the raise the field
        // holds the earliest registered listener's object.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(leftClickEventData);
        }
    }

    /// <summary>
    /// Adds a listener to the listeners list, if not currently on it.
    /// </summary>
    public void RegisterListener(LeftClick_GE_Listener listener)
    {
        // One entry per listener, so a click is handled once by each listener.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Removes a listener from the listeners list, if currently on it.
    /// </summary>
    public void UnregisterListener(LeftClick_GE_Listener listener)
    {
        // Removing an absent listener does nothing.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
