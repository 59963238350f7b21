/*
 * Hands a marine GameObject to each registered HealingCernd_GE_Listener.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;

[CreateAssetMenu(menuName = "Game Events/Healing/HealingCernd_GE")]
public class HealingCernd_GE : ScriptableObject
{
    public List<HealingCernd_GE_Listener> listeners = new List<HealingCernd_GE_Listener>();


    public void Raise(GameObject marine)
    {
        // Backward loop: with listeners A and B, B runs first, then A. Either may unregister
        // itself during its call without the other being skipped.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(marine);
        }
    }

    public void RegisterListener(HealingCernd_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Unregistering an absent listener is a no-op.
    /// </summary>
    public void UnregisterListener(HealingCernd_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
