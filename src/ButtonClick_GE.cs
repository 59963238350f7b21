/*
 * Relays a button-click event, carried in one ButtonClickEventData object, from a shared asset to
 * each registered ButtonClick_GE_Listener. A listener joins while enabled and leaves when
 * disabled.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenuAttribute(menuName = "Game Events/Left Click/ButtonClick_GE")]
public class ButtonClick_GE : ScriptableObject
{
    public List<ButtonClick_GE_Listener> listeners = new List<ButtonClick_GE_Listener>();

    public void Raise(ButtonClickEventData buttonClickEventData)
    {
        // Iterate backward to handle removal during iteration
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            // The same data object goes to every listener in turn, so a change one listener makes
            // is seen by the next.
            listeners[i].OnEventRaised(buttonClickEventData);

        }
    }

    public void RegisterListener(ButtonClick_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(ButtonClick_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
