/*
 * Keeps a list of ExploreToCombat_GE_Listener components and notifies each one when Raise is
 * called, most recently registered first. Components join and leave the list through their enable
 * and disable callbacks.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

[CreateAssetMenu(menuName = "Game Events/Game State Changes/ExploreToCombat_GE")]
public class ExploreToCombat_GE : ScriptableObject
{
    public void Raise()
    {
        // Iterating from the end keeps indices valid if a listener removes itself from the list
        // while being notified.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised();
        }
    }
    public void RegisterListener(ExploreToCombat_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }
    public void UnregisterListener(ExploreToCombat_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
    public List<ExploreToCombat_GE_Listener> listeners = new List<ExploreToCombat_GE_Listener>();
}
