using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenuAttribute(menuName = "Game Events/Misc/DoorsOff_GE")]
public class DoorsOff_GE : ScriptableObject
{
    //List of all listeners that are on this event.
    public List<DoorsOff_GE_Listener> listeners = new List<DoorsOff_GE_Listener>();

    /// <summary>
    /// Calls the OnEventRaised function for all curent listeners.
    /// </summary>
    public void Raise()
    {
        // Iterates from the end so doors that disable themselves during their response, and so
        // unregister, do not make the loop skip the others.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised();
        }
    }

    /// <summary>
    /// Adds a listener to the listeners list, if not currently on it.
    /// </summary>
    public void RegisterListener(DoorsOff_GE_Listener listener)
    {
        // Keeps one entry per listener, so each door answers once.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Removes a listener from the listeners list, if currently on it.
    /// </summary>
    public void UnregisterListener(DoorsOff_GE_Listener listener)
    {
        // Removing an absent listener does nothing.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
