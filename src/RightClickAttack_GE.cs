using System.Collections.Generic;
using UnityEngine;

//Create AssetMenu makes the editor show this option.
//Since this is an asset, it gets saved in memory.
[CreateAssetMenuAttribute(menuName = "Game Events/Right Click/RightClickAttack_GE")]
public class RightClickAttack_GE : ScriptableObject
{
    //List of all listeners that are on this event.
    public List<RightClickAttack_GE_Listener> listeners = new List<RightClickAttack_GE_Listener>();

    /// <summary>
    /// Calls the OnEventRaised function for all curent listeners.
    /// </summary>
    public void Raise(AttackEventData attackData)
    {
        // Every listener gets the same attack data instance, and each overwrites its listener
        // field. Listeners are called from last registered to first, so a response should read
        // that field during its own call only.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(attackData);
        }
    }

    /// <summary>
    /// Adds a listener to the listeners list, if not currently on it.
    /// </summary>
    public void RegisterListener(RightClickAttack_GE_Listener listener)
    {
        // One entry per listener, so an attack order is handled once per listener.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Removes a listener from the listeners list, if currently on it.
    /// </summary>
    public void UnregisterListener(RightClickAttack_GE_Listener listener)
    {
        // Removing an absent listener does nothing.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
