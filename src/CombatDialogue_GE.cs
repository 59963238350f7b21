using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Game Events/Dialogue/CombatDialogue_GE")]
public class CombatDialogue_GE : ScriptableObject
{
    //List of all listeners that are on this event.
    public List<CombatDialogue_GE_Listener> listeners = new List<CombatDialogue_GE_Listener>();

    /// <summary>
    /// Calls the OnEventRaised function for all curent listeners.
    /// </summary>
    public void Raise(string text)
    {
        // Goes backwards so a listener that unregisters during its response does not make the loop
        // skip another listener. The text is passed as given, including null or empty.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(text);
        }
    }

    /// <summary>
    /// Adds a listener to the listeners list, if not currently on it.
    /// </summary>
    public void RegisterListener(CombatDialogue_GE_Listener listener)
    {
        // Keeps each listener once, so the same text is not shown twice by one listener.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Removes a listener from the listeners list, if currently on it.
    /// </summary>
    public void UnregisterListener(CombatDialogue_GE_Listener listener)
    {
        // Unregistering an absent listener does nothing.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
