using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenuAttribute(menuName = "Game Events/Left Click/ProfileClick_GE")]
public class ProfileClick_GE : ScriptableObject
{
    //List of all listeners that are on this event.
    public List<ProfileClick_GE_Listener> listeners = new List<ProfileClick_GE_Listener>();

    /// <summary>
    /// Calls the OnEventRaised function for all curent listeners.
    /// </summary>
    public void Raise(GameObject profile)
    {
        // Iterates from the end so a listener that unregisters during its response does not make
        // the loop skip the next listener. Every listener gets the same profile object.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(profile);
        }
    }

    /// <summary>
    /// Adds a listener to the listeners list, if not currently on it.
    /// </summary>
    public void RegisterListener(ProfileClick_GE_Listener listener)
    {
        // Keeps each listener once, so a profile click is handled once per listener.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Removes a listener from the listeners list, if currently on it.
    /// </summary>
    public void UnregisterListener(ProfileClick_GE_Listener listener)
    {
        // Removing an absent listener does nothing.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
