/*
 * Keeps a list of CombatToExplore_GE_Listener components and notifies each one when Raise is
 * called, most recently registered first. Listeners add and remove themselves as they are enabled
 * and disabled.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

[CreateAssetMenu(menuName = "Game Events/Game State Changes/CombatToExplore_GE")]

public class CombatToExplore_GE : ScriptableObject
{
    public void Raise()
    {
        // The loop runs backwards so that a listener which unregisters during its own callback
        // only shortens the part of the list already visited.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised();
        }
    }
    public void RegisterListener(CombatToExplore_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }
    public void UnregisterListener(CombatToExplore_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }

    public List<CombatToExplore_GE_Listener> listeners = new List<CombatToExplore_GE_Listener>();
}
