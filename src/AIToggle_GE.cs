/*
 * ScriptableObject event that broadcasts a bool to every registered AIToggle_GE_Listener.
 * Listeners add themselves through RegisterListener and leave through UnregisterListener, and each
 * appears in the list at most once.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

[CreateAssetMenu(menuName = "Game Events/UI/AIToggle_GE")]
public class AIToggle_GE : ScriptableObject
{
    public List<AIToggle_GE_Listener> listeners = new List<AIToggle_GE_Listener>();

    public void Raise(bool isAI)
    {
        // The loop walks backwards so that a listener which unregisters during its response does
        // not make the loop skip the next one.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(isAI);
        }
    }

    public void RegisterListener(AIToggle_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(AIToggle_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
