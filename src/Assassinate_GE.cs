using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Shared AI order naming a target marine; every registered enemy listener receives it.
/// </summary>
[CreateAssetMenu(menuName = "Game Events/Tyranids/AI/Assassinate_GE")]
public class Assassinate_GE : ScriptableObject
{
    /// <summary>
    /// Calls this event if another script invokes the Raise method of this event.
    /// Raises this event call through a list and invokes the listeners OnEventRaised method.
    /// </summary>
    public void Raise(GameObject marine)
    {
        // Backwards, so a listener that unregisters during its response leaves the remaining
        // indices valid.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(marine);
        }
    }
    /// <summary>
    /// Lets this event know that an object has been added to the list with it.
    /// </summary>
    /// <param name="listener"> A listener for this event, defined by the object themselves in the editor, from a child that must have the Assassinate_GE_Listener script. </param>
    public void RegisterListener(Assassinate_GE_Listener listener)
    {
        // An enemy enabled twice is still listed once, so it gets the order once.
        if (!listeners.Contains(listener))
        { 
            listeners.Add(listener);
        }
    }
    /// <summary>
    /// Removes an object experiencing OnDisable from the list, meaning they no longer want to listen for this event being called.
    /// </summary>
    /// <param name="listener"> A listener for this event, defined by the object themselves in the editor, from a child that must have the Assassinate_GE_Listener script. </param>
    public void UnregisterListener(Assassinate_GE_Listener listener)
    {
        // Removing an unregistered listener does nothing.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
    /// <summary>
    /// Serialized with the asset; only enabled listeners remain.
    /// </summary>
    public List<Assassinate_GE_Listener> listeners = new List<Assassinate_GE_Listener>();
}
