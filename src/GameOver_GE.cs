using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenuAttribute(menuName = "Game Events/Game State Changes/GameOver_GE")]
public class GameOver_GE : ScriptableObject
{
    //List of all listeners that are on this event.
    public List<GameOver_GE_Listener> listeners = new List<GameOver_GE_Listener>();

    /// <summary>
    /// Calls the OnEventRaised function for all curent listeners.
    /// </summary>
    public void Raise()
    {
        // Goes backwards so listeners that disable or unregister themselves on game over do not
        // make the loop skip the others.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised();
        }
    }

    /// <summary>
    /// Adds a listener to the listeners list, if not currently on it.
    /// </summary>
    public void RegisterListener(GameOver_GE_Listener listener)
    {
        // Keeps one entry per listener, so game over is handled once per listener.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Removes a listener from the listeners list, if currently on it.
    /// </summary>
    public void UnregisterListener(GameOver_GE_Listener listener)
    {
        // Removing an absent listener does nothing.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
