using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// One asset instance is shared by every scene listener that references it; raising it reaches all
/// of them.
/// </summary>
[CreateAssetMenu(menuName = "Game Events/Scene Loading/First Level/FirstLevelLoad_GE")]
public class FirstLevelLoad_GE : ScriptableObject
{
    /// <summary>
    /// Calls this event if another script invokes the Raise method of this event.
    /// Raises this event call through a list and invokes the listeners OnEventRaised method.
    /// </summary>
    public void Raise()
    {
        // Walks the list backwards, so a listener that unregisters itself during its response does
        // not shift the entries not yet visited.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised();
        }
    }
    /// <summary>
    /// Lets this event know that an object has been added to the list with it.
    /// </summary>
    /// <param name="listener"> A listener for this event, defined by the object themselves in the editor, from a child that must have the FirstLevelLoad_GE_Listener script. </param>
    public void RegisterListener(FirstLevelLoad_GE_Listener listener)
    {
        // Skips duplicates, so an object enabled twice still gets one call per Raise.
        if (!listeners.Contains(listener))
        { 
            listeners.Add(listener);
        }
    }
    /// <summary>
    /// Removes an object experiencing OnDisable from the list, meaning they no longer want to listen for this event being called.
    /// </summary>
    /// <param name="listener"> A listener for this event, defined by the object themselves in the editor, from a child that must have the FirstLevelLoad_GE_Listener script. </param>
    public void UnregisterListener(FirstLevelLoad_GE_Listener listener)
    {
        // Unregistering a listener that is not in the list does nothing.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
    /// <summary>
    /// Public and serialized on the asset, so entries left here stay in the list until their
    /// objects unregister.
    /// </summary>
    public List<FirstLevelLoad_GE_Listener> listeners = new List<FirstLevelLoad_GE_Listener>();
}
