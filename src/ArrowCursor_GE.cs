/*
 * Sends an arrow-cursor signal from a shared asset to every registered ArrowCursor_GE_Listener.
 * The signal carries a dragging flag and an up flag. Listeners add themselves when enabled and
 * remove themselves when disabled.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Game Events/UI/ArrowCursor_GE")]
public class ArrowCursor_GE : ScriptableObject
{
    public List<ArrowCursor_GE_Listener> listeners = new List<ArrowCursor_GE_Listener>();

    public void Raise(bool isDragging, bool up)
    {
        // Iterate backward to handle removal during iteration
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            // Listeners run in reverse order of registration.
            listeners[i].OnEventRaised(isDragging, up);

        }
    }

    public void RegisterListener(ArrowCursor_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(ArrowCursor_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
