using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenuAttribute(menuName = "Game Events/Combat/Wound_GE")]
public class Wound_GE : ScriptableObject
{
    //List of all listeners that are on this event.
    public List<Wound_GE_Listener> listeners = new List<Wound_GE_Listener>();

    /// <summary>
    /// Calls the OnEventRaised function for all curent listeners.
    /// </summary>
    public void Raise(GameObject marine)
    {
        // Goes backwards so a listener that unregisters during its response does not make the loop
        // skip another listener. Every listener gets the same marine.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(marine);
        }
    }

    /// <summary>
    /// Adds a listener to the listeners list, if not currently on it.
    /// </summary>
    public void RegisterListener(Wound_GE_Listener listener)
    {
        // Keeps one entry per listener, so a wound is handled once per listener.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Removes a listener from the listeners list, if currently on it.
    /// </summary>
    public void UnregisterListener(Wound_GE_Listener listener)
    {
        // Removing an absent listener does nothing.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
