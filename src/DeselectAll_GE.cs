using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Shared event asking every registered listener to deselect.
/// </summary>
[CreateAssetMenu(menuName = "Game Events/Selection/DeselectAll GE")]
public class DeselectAll_GE : ScriptableObject
{
    /// <summary>
    /// Calls this event if another script invokes the Raise method of this event.
    /// Raises this event call through a list and invokes the listeners OnEventRaised method.
    /// </summary>
    public void Raise()
    {
        // Backwards so a listener removing itself does not shift others not yet called.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised();
        }
    }
    /// <summary>
    /// Lets this event know that an object has been added to the list with it.
    /// </summary>
    /// <param name="listener"> A listener for this event, defined by the object themselves in the editor, from a child that must have the DeselectAll_GE_Listener script. </param>
    public void RegisterListener(DeselectAll_GE_Listener listener)
    {
        // Duplicates are skipped so each listener fires once.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }
    /// <summary>
    /// Removes an object experiencing OnDisable from the list, meaning they no longer want to listen for this event being called.
    /// </summary>
    /// <param name="listener"> A listener for this event, defined by the object themselves in the editor, from a child that must have the DeselectAll_GE_Listener script. </param>
    public void UnregisterListener(DeselectAll_GE_Listener listener)
    {
        // Absent listeners are ignored.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
    /// <summary>
    /// Serialized with the asset; tracks enabled listeners.
    /// </summary>
    public List<DeselectAll_GE_Listener> listeners = new List<DeselectAll_GE_Listener>();
}
