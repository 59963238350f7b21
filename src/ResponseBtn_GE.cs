using System.Collections.Generic;
using UnityEngine;

//Create AssetMenu makes the editor show this option.
//Since this is an asset, it gets saved in memory.
[CreateAssetMenu(menuName = "Game Events/Dialogue/ResponseBtn_GE")]
public class ResponseBtn_GE : ScriptableObject
{
    //List of all listeners that are on this event.
    public List<ResponseBtn_GE_Listener> listeners = new List<ResponseBtn_GE_Listener>();

    /// <summary>
    /// Calls the OnEventRaised function for all curent listeners.
    /// </summary>
    public void Raise(int refNum)
    {
        // Goes backwards so a response that tears down the buttons, and with them their listeners,
        // does not cause a listener to be skipped. Every listener gets the same number.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(refNum);
        }
    }

    /// <summary>
    /// Adds a listener to the listeners list, if not currently on it.
    /// </summary>
    public void RegisterListener(ResponseBtn_GE_Listener listener)
    {
        // Prevents one listener from handling a single button press twice.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Removes a listener from the listeners list, if currently on it.
    /// </summary>
    public void UnregisterListener(ResponseBtn_GE_Listener listener)
    {
        // Removing an absent listener does nothing.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
