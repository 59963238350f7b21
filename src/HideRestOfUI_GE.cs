/*
 * Sends a payload-free signal from a shared asset to every registered HideRestOfUI_GE_Listener.
 * Listeners join once when enabled and leave when disabled.
 */
using UnityEngine;
using System.Collections.Generic;

[CreateAssetMenuAttribute(menuName = "Game Events/UI/HideRestOfUI_GE")]
public class HideRestOfUI_GE : ScriptableObject
{
    public List<HideRestOfUI_GE_Listener> listeners = new List<HideRestOfUI_GE_Listener>();

    public void Raise()
    {
        // Iterate backward to handle removal during iteration
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            // The newest listener is called first.
            listeners[i].OnEventRaised();

        }
    }

    public void RegisterListener(HideRestOfUI_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(HideRestOfUI_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
