using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ARMOR UPDATE
/// </summary>
[CreateAssetMenu(menuName = "Game Events/Combat/ArmorUpdate_GE")]
public class ArmorUpdate_GE : ScriptableObject
{
    /// <summary>
    /// Shared by every scene object that registers, so the list lives as long as the asset and not
    /// as long as any one scene.
    /// </summary>
    public List<ArmorUpdate_GE_Listener> listeners = new List<ArmorUpdate_GE_Listener>();

    /// <summary>
    /// Calls the OnEventRaised function for all curent listeners.
    /// </summary>
    public void Raise()
    {
        // Walks backwards so a listener that unregisters itself during its response does not make
        // the loop skip the next one. Listeners added during a raise are not called until the next
        // raise.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised();
        }
    }

    /// <summary>
    /// Adds a listener to the listeners list, if not currently on it.
    /// </summary>
    public void RegisterListener(ArmorUpdate_GE_Listener listener)
    {
        // Guards against a double OnEnable, so each listener answers at most once per raise.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Removes a listener from the listeners list, if currently on it.
    /// </summary>
    public void UnregisterListener(ArmorUpdate_GE_Listener listener)
    {
        // Unregistering a listener that is not in the list does nothing.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
