using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Shared event asking every registered listener to select.
/// </summary>
[CreateAssetMenu(menuName = "Game Events/Selection/SelectAll GE")]
public class SelectAll_GE : ScriptableObject
{
    /// <summary>
    /// Calls this event if another script invokes the Raise method of this event.
    /// Raises this event call through a list and invokes the listeners OnEventRaised method.
    /// </summary>
    public void Raise()
    {
        // Backwards so self-unregistering listeners do not skip others.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised();
        }
    }
    /// <summary>
    /// Lets this event know that an object has been added to the list with it.
    /// </summary>
    /// <param name="listener"> A listener for this event, defined by the object themselves in the editor, from a child that must have the SelectAll_GE_Listener script. </param>
    public void RegisterListener(SelectAll_GE_Listener listener)
    {
        // Each listener is kept once, giving one response per Raise.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }
    /// <summary>
    /// Removes an object experiencing OnDisable from the list, meaning they no longer want to listen for this event being called.
    /// </summary>
    /// <param name="listener"> A listener for this event, defined by the object themselves in the editor, from a child that must have the SelectAll_GE_Listener script. </param>
    public void UnregisterListener(SelectAll_GE_Listener listener)
    {
        // Removing an absent listener does nothing.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
    /// <summary>
    /// Serialized with the asset; only enabled listeners remain.
    /// </summary>
    public List<SelectAll_GE_Listener> listeners = new List<SelectAll_GE_Listener>();
}
