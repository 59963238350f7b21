/*
 * Signals, with no arguments, every PopulateCombatants_GE_Listener in its list.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;

[CreateAssetMenu(menuName = "Game Events/Combat/PopulateCombatants_GE")]
public class PopulateCombatants_GE : ScriptableObject
{
    public List<PopulateCombatants_GE_Listener> listeners = new List<PopulateCombatants_GE_Listener>();


    public void Raise()
    {
        // Iterates from Count-1 to 0: with three listeners, indices 2, 1 and 0 are called. A
        // listener that removes itself mid-call does not shift the ones still pending.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised();
        }
    }

    public void RegisterListener(PopulateCombatants_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(PopulateCombatants_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
