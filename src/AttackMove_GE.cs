/*
 * Delivers one AttackMoveEventData to each registered AttackMove_GE_Listener per Raise. Every
 * listener receives the same object reference, so a field one listener changes is seen by those
 * called after it.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;


[CreateAssetMenu(menuName = "Game Events/Combat/AttackMove_GE")]
public class AttackMove_GE : ScriptableObject
{
    public List<AttackMove_GE_Listener> listeners = new List<AttackMove_GE_Listener>();


    public void Raise(AttackMoveEventData attackMoveEventData)
    {
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(attackMoveEventData);
        }
    }

    /// <summary>
    /// Adds only if absent, so each listener appears in the list at most once.
    /// </summary>
    public void RegisterListener(AttackMove_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(AttackMove_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
