/*
 * Announces a marine GameObject to each registered DeathMarine_GE_Listener, walking the list from
 * its end. The list is the only state, edited by RegisterListener and UnregisterListener.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;

[CreateAssetMenu(menuName = "Game Events/Combat/DeathMarine_GE")]
public class DeathMarine_GE : ScriptableObject
{
    public List<DeathMarine_GE_Listener> listeners = new List<DeathMarine_GE_Listener>();


    public void Raise(GameObject marine)
    {
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(marine);
        }
    }

    /// <summary>
    /// Duplicate registrations are ignored, so a listener runs at most once per Raise.
    /// </summary>
    public void RegisterListener(DeathMarine_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(DeathMarine_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
