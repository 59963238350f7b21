/*
 * Sends one marine GameObject from a shared asset to every registered SingleMarineUI_GE_Listener.
 * Listeners join once when enabled and leave when disabled.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenuAttribute(menuName = "Game Events/UI/Single Marine UI GE")]
public class SingleMarineUI_GE : ScriptableObject
{
    public List<SingleMarineUI_GE_Listener> listeners = new List<SingleMarineUI_GE_Listener>();

    public void Raise(GameObject marine)
    {
        // Iterate backward to handle removal during iteration
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            // The same marine reference reaches each listener, newest registration first.
            listeners[i].OnEventRaised(marine);

        }
    }

    public void RegisterListener(SingleMarineUI_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(SingleMarineUI_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }

}
