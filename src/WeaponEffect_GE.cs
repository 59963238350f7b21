using System.Collections.Generic;
using UnityEngine;

//Create AssetMenu makes the editor show this option.
//Since this is an asset, it gets saved in memory.
[CreateAssetMenuAttribute(menuName = "Game Events/Combat/WeaponEffect_GE")]
public class WeaponEffect_GE : ScriptableObject
{
    //List of all listeners that are on this event.
    public List<WeaponEffect_GE_Listener> listeners = new List<WeaponEffect_GE_Listener>();

    /// <summary>
    /// Calls the OnEventRaised function for all curent listeners.
    /// </summary>
    public void Raise(GameObject marine, GameObject tyranid)
    {
        // Iterates from the end so a listener that unregisters during its response does not make
        // the loop skip another listener. Every listener receives the same marine and tyranid
        // pair.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(marine, tyranid);
        }
    }

    /// <summary>
    /// Adds a listener to the listeners list, if not currently on it.
    /// </summary>
    public void RegisterListener(WeaponEffect_GE_Listener listener)
    {
        // One entry per listener, so an effect plays once per listener.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Removes a listener from the listeners list, if currently on it.
    /// </summary>
    public void UnregisterListener(WeaponEffect_GE_Listener listener)
    {
        // Removing an absent listener does nothing.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
