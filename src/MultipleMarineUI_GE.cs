/*
 * Sends a payload-free signal from a shared asset to every registered
 * MultipleMarineUI_GE_Listener. Each listener appears at most once, joining while enabled and
 * leaving when disabled.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Game Events/UI/Multiple Marine UI GE")]
public class MultipleMarineUI_GE : ScriptableObject
{
    public List<MultipleMarineUI_GE_Listener> listeners = new List<MultipleMarineUI_GE_Listener>();

    public void Raise()
    {
        // Iterate backward to handle removal during iteration
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            // Listeners run in reverse order of registration.
            listeners[i].OnEventRaised();

        }
    }

    public void RegisterListener(MultipleMarineUI_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(MultipleMarineUI_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
