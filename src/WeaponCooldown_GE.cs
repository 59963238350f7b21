using System.Collections.Generic;
using UnityEngine;

//Create AssetMenu makes the editor show this option.
//Since this is an asset, it gets saved in memory.
[CreateAssetMenuAttribute(menuName = "Game Events/Combat/WeaponCooldown_GE")]
public class WeaponCooldown_GE : ScriptableObject
{
    //List of all listeners that are on this event.
    public List<WeaponCooldown_GE_Listener> listeners = new List<WeaponCooldown_GE_Listener>();

    /// <summary>
    /// Calls the OnEventRaised function for all curent listeners.
    /// </summary>
    public void Raise(WeaponCooldownEventData cooldownData)
    {
        // Every listener receives the same data instance. A response that writes to it affects the
        // listeners called after it, which are the ones registered earlier.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(cooldownData);
        }
    }

    /// <summary>
    /// Adds a listener to the listeners list, if not currently on it.
    /// </summary>
    public void RegisterListener(WeaponCooldown_GE_Listener listener)
    {
        // Keeps one entry per listener, so a cooldown is not started twice by the same listener.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Removes a listener from the listeners list, if currently on it.
    /// </summary>
    public void UnregisterListener(WeaponCooldown_GE_Listener listener)
    {
        // Removing a listener that is absent does nothing.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
