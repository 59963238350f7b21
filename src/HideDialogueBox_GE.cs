/*
 * Sends a payload-free hide signal from a shared asset to each registered
 * HideDialogueBox_GE_Listener. Assets of this type are created from the HideUIElement_GE menu
 * entry.
 */
using UnityEngine;
using System.Collections.Generic;

[CreateAssetMenu(menuName = "Game Events/UI/HideUIElement_GE")]
public class HideDialogueBox_GE : ScriptableObject
{
    public List<HideDialogueBox_GE_Listener> listeners = new List<HideDialogueBox_GE_Listener>();

    public void Raise()
    {
        // Iterate backward to handle removal during iteration
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            // Listeners are called from the most recently registered to the first.
            listeners[i].OnEventRaised();

        }
    }

    public void RegisterListener(HideDialogueBox_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(HideDialogueBox_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }

}
