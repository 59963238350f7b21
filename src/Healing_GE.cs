/*
 * Broadcasts a marine GameObject to the Healing_GE_Listener components in its list, last
 * registered first.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;

[CreateAssetMenu(menuName = "Game Events/Healing/Healing_GE")]
public class Healing_GE : ScriptableObject
{
    public List<Healing_GE_Listener> listeners = new List<Healing_GE_Listener>();


    public void Raise(GameObject marine)
    {
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(marine);
        }
    }

    /// <summary>
    /// The Contains check keeps each listener in the list at most once, so Raise never calls one
    /// twice.
    /// </summary>
    public void RegisterListener(Healing_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(Healing_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
