using System.Collections.Generic;
using UnityEngine;

//Create AssetMenu makes the editor show this option.
//Since this is an asset, it gets saved in memory.
[CreateAssetMenu(menuName = "Game Events/Dialogue/Dialogue_GE")]
public class Dialogue_GE : ScriptableObject
{
    //List of all listeners that are on this event.
    public List<Dialogue_GE_Listener> listeners = new List<Dialogue_GE_Listener>();

    /// <summary>
    /// Calls the OnEventRaised function for all curent listeners.
    /// </summary>
    public void Raise(string key, GameObject interlocutor)
    {
        // Iterates from the end so a listener that closes and unregisters during its response does
        // not make the loop skip the next listener. Every listener gets the same key and
        // interlocutor.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(key, interlocutor);
        }
    }

    /// <summary>
    /// Adds a listener to the listeners list, if not currently on it.
    /// </summary>
    public void RegisterListener(Dialogue_GE_Listener listener)
    {
        // One entry per listener, so a dialogue is not opened twice for the same key.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Removes a listener from the listeners list, if currently on it.
    /// </summary>
    public void UnregisterListener(Dialogue_GE_Listener listener)
    {
        // Removing an absent listener does nothing.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
