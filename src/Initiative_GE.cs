/*
 * Passes a CombatActionData to every registered Initiative_GE_Listener, walking the list from last
 * to first.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;


[CreateAssetMenu(menuName = "Game Events/Combat/Initiative_GE")]
public class Initiative_GE : ScriptableObject
{
    public List<Initiative_GE_Listener> listeners = new List<Initiative_GE_Listener>();


    public void Raise(CombatActionData combatActionData)
    {
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(combatActionData);
        }
    }

    /// <summary>
    /// Repeated registration is ignored.
    /// </summary>
    public void RegisterListener(Initiative_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// The Contains check makes unregistering twice, or unregistering a listener never added, a
    /// no-op.
    /// </summary>
    public void UnregisterListener(Initiative_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
