/*
 * Broadcasts a 2D target location and an integer blast radius to each registered
 * GrenadeAttack_GE_Listener.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;

[CreateAssetMenu(menuName = "Game Events/Combat/GrenadeAttack_GE")]
public class GrenadeAttack_GE : ScriptableObject
{
    public List<GrenadeAttack_GE_Listener> listeners = new List<GrenadeAttack_GE_Listener>();


    public void Raise(Vector2 targetLoc, int blastRadius)
    {
        // The index runs from Count-1 down to 0, so an empty list makes no calls and a listener
        // that unregisters itself skips no other.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(targetLoc, blastRadius);
        }
    }

    /// <summary>
    /// Duplicates are not added.
    /// </summary>
    public void RegisterListener(GrenadeAttack_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(GrenadeAttack_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
