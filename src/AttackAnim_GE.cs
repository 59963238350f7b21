/*
 * Asset event that hands AttackEventData to each registered AttackAnim_GE_Listener, last
 * registered first. Registering the same listener twice is ignored, and unregistering an absent
 * one does nothing.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;

[CreateAssetMenu(menuName = "Game Events/Animations/Attack_GE")]
public class AttackAnim_GE : ScriptableObject
{
    public List<AttackAnim_GE_Listener> listeners = new List<AttackAnim_GE_Listener>();

    public void Raise(AttackEventData attackData)
    {
        // Counting down keeps the loop valid when a listener removes itself in the middle of a
        // raise.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(attackData);
        }
    }

    public void RegisterListener(AttackAnim_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(AttackAnim_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
