/*
 * Keeps a list of Teleport_GE_Listener components and hands the marine passed to Raise to each of
 * them, starting with the last registered. Listeners join and leave through their enable and
 * disable callbacks.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

[CreateAssetMenu(menuName = "Game Events/Scene Loading/Teleport_GE")]

public class Teleport_GE : ScriptableObject
{
    public void Raise(GameObject marine)
    {
        // Counting down keeps the loop correct if a listener disables itself and leaves the list
        // during its callback.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(marine);
        }
    }
    public void RegisterListener(Teleport_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }
    public void UnregisterListener(Teleport_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
    public List<Teleport_GE_Listener> listeners = new List<Teleport_GE_Listener>();
}
