/*
 * Sends a pair of strings, a marine name and a weapon type, from a shared asset to every
 * registered LoadoutHighlight_GE_Listener. A listener joins once while enabled and leaves when
 * disabled.
 */
using UnityEngine;
using System.Collections.Generic;

[CreateAssetMenuAttribute(menuName = "Game Events/UI/LoadoutHighlight_GE")]
public class LoadoutHighlight_GE : ScriptableObject
{
    public List<LoadoutHighlight_GE_Listener> listeners = new List<LoadoutHighlight_GE_Listener>();

    public void Raise(string marineName, string weaponType)
    {
        // Iterate backward to handle removal during iteration
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            // Both strings reach each listener unchanged, in reverse order of registration.
            listeners[i].OnEventRaised(marineName, weaponType);

        }
    }

    public void RegisterListener(LoadoutHighlight_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(LoadoutHighlight_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
