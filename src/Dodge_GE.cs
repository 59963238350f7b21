/*
 * Asset event that passes a target marine GameObject to every registered Dodge_GE_Listener. Each
 * listener is stored at most once, and unregistering an absent one is a no-op.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Game Events/Animations/Dodge_GE")]
public class Dodge_GE : ScriptableObject
{
    public List<Dodge_GE_Listener> listeners = new List<Dodge_GE_Listener>();

    public void Raise(GameObject targetMarine)
    {
        // Counting down keeps indices valid if a listener unregisters mid-loop.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(targetMarine);
        }
    }

    public void RegisterListener(Dodge_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(Dodge_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
