using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenuAttribute(menuName = "Game Events/Encounters/FightOver_GE")]
public class FightOver_GE : ScriptableObject
{
    //List of all listeners that are on this event.
    public List<FightOver_GE_Listener> listeners = new List<FightOver_GE_Listener>();

    /// <summary>
    /// Calls the OnEventRaised function for all curent listeners.
    /// </summary>
    public void Raise(GameObject obj, int fightNum)
    {
        // Iterates from the end so a listener that unregisters during its response, for example
        // one that disables the encounter, does not make the loop skip another listener.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(obj, fightNum);
        }
    }

    /// <summary>
    /// Adds a listener to the listeners list, if not currently on it.
    /// </summary>
    public void RegisterListener(FightOver_GE_Listener listener)
    {
        // One entry per listener, so the end of a fight is handled once per listener.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Removes a listener from the listeners list, if currently on it.
    /// </summary>
    public void UnregisterListener(FightOver_GE_Listener listener)
    {
        // Removing an absent listener does nothing.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
