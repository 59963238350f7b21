using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Shared event naming the marine being deselected; each listener adds itself before passing it on.
/// </summary>
[CreateAssetMenu(menuName = "Game Events/Selection/DeselectMarine_GE")]
public class DeselectMarine_GE : ScriptableObject
{
    /// <summary>
    /// Calls this event if another script invokes the Raise method of this event.
    /// Raises this event call through a list and invokes the listeners OnEventRaised method.
    /// </summary>
    public void Raise(GameObject marine)
    {
        // Backwards, so a listener that unregisters during its response does not shift entries
        // still to be called.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(marine);
        }
    }
    /// <summary>
    /// Lets this event know that an object has been added to the list with it.
    /// </summary>
    /// <param name="listener"> A listener for this event, defined by the object themselves in the editor, from a child that must have the DeselectMarine_GE_Listener script. </param>
    public void RegisterListener(DeselectMarine_GE_Listener listener)
    {
        // Keeps one entry per listener, so an object enabled twice is called once.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }
    /// <summary>
    /// Removes an object experiencing OnDisable from the list, meaning they no longer want to listen for this event being called.
    /// </summary>
    /// <param name="listener"> A listener for this event, defined by the object themselves in the editor, from a child that must have the DeselectMarine_GE_Listener script. </param>
    public void UnregisterListener(DeselectMarine_GE_Listener listener)
    {
        // Does nothing when the listener was never registered.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
    /// <summary>
    /// Serialized with the asset; holds only enabled listeners.
    /// </summary>
    public List<DeselectMarine_GE_Listener> listeners = new List<DeselectMarine_GE_Listener>();
}

/// <summary>
/// Argument order is the deselected marine first, then the listening object.
/// </summary>
[System.Serializable]
public class DeselectEvent : UnityEvent<GameObject, GameObject>
{
    //GameObject selected marine, GameObject Listener marine
}
