/*
 * Notifies each registered ReceiveCombatants_GE_Listener, with no payload, most recent
 * registration first.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;

[CreateAssetMenu(menuName = "Game Events/Combat/ReceiveCombatants_GE")]
public class ReceiveCombatants_GE : ScriptableObject
{
    public List<ReceiveCombatants_GE_Listener> listeners = new List<ReceiveCombatants_GE_Listener>();


    public void Raise()
    {
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised();
        }
    }

    /// <summary>
    /// Guarded add: enabling the same listener twice still leaves a single entry, so one Raise
    /// calls it once.
    /// </summary>
    public void RegisterListener(ReceiveCombatants_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Absent listeners are ignored.
    /// </summary>
    public void UnregisterListener(ReceiveCombatants_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
