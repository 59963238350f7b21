/*
 * Keeps a list of Pause_GE_Listener components and notifies each one when Raise is called, last
 * registered first. Registration and removal come from the listeners' enable and disable
 * callbacks.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

[CreateAssetMenu(menuName = "Game Events/Game State Changes/PauseGame_GE")]

public class Pause_GE : ScriptableObject
{
    public void Raise()
    {
        // The backward walk lets a listener unregister itself mid-raise without skipping the
        // others.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised();
        }
    }
    public void RegisterListener(Pause_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }
    public void UnregisterListener(Pause_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
    public List<Pause_GE_Listener> listeners = new List<Pause_GE_Listener>();
}
