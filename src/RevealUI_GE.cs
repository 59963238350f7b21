/*
 * Sends a payload-free signal from a shared asset to every registered RevealUI_GE_Listener. A
 * listener is added once when enabled and removed when disabled.
 */
using UnityEngine;
using System.Collections.Generic;

[CreateAssetMenuAttribute(menuName = "Game Events/UI/RevealUI_GE")]
public class RevealUI_GE : ScriptableObject
{
    public List<RevealUI_GE_Listener> listeners = new List<RevealUI_GE_Listener>();

    public void Raise()
    {
        // Iterate backward to handle removal during iteration
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            // The most recently registered listener is called first.
            listeners[i].OnEventRaised();

        }
    }

    public void RegisterListener(RevealUI_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(RevealUI_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }

}
