using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
/// <summary>
/// Shared selection event; one payload object is passed to every listener.
/// </summary>
[CreateAssetMenu(menuName = "Game Events/Selection/SelectedMarine_GE")]
public class SelectedMarine_GE : ScriptableObject
{
    /// <summary>
    /// Calls this event if another script invokes the Raise method of this event.
    /// Raises this event call through a list and invokes the listeners OnEventRaised method.
    /// </summary>
    /// <param name="selectedEventData"> specific object that is sending in data and type of the event that is being raised. </param>
    public void Raise(SelectedEventData selectedEventData)
    {
        // Backwards, so self-removal during a response keeps unvisited indices stable.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(selectedEventData);
        }
    }
    /// <summary>
    /// Lets this event know that an object has been added to the list with it.
    /// </summary>
    /// <param name="listener"> A listener for this event, defined by the object themselves in the editor, from a child that must have the SelectedMarine_GE_Listener script. </param>
    public void RegisterListener(SelectedMarine_GE_Listener listener)
    {
        // Keeps each listener once so it responds once per selection.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }
    /// <summary>
    /// Removes an object experiencing OnDisable from the list, meaning they no longer want to listen for this event being called.
    /// </summary>
    /// <param name="listener"> A listener for this event, defined by the object themselves in the editor, from a child that must have the SelectedMarine_GE_Listener script. </param>
    public void UnregisterListener(SelectedMarine_GE_Listener listener)
    {
        // Ignores listeners that were never added.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
    /// <summary>
    /// Only enabled listeners are listed.
    /// </summary>
    public List<SelectedMarine_GE_Listener> listeners = new List<SelectedMarine_GE_Listener>();
}
/// <summary>
/// Payload set by the raiser, with listener filled in by each listener before its response.
/// </summary>
[System.Serializable]
public class SelectedEventData
{
    /// <summary>
    /// Set at run time, so hidden from the inspector.
    /// </summary>
    [HideInInspector]
    public GameObject selected = null;
    [HideInInspector]
    public GameObject listener;
    [HideInInspector]
    public GameObject selectedProfile;
}

/// <summary>
/// Concrete type so the editor can serialize a response with this payload.
/// </summary>
[System.Serializable]
public class SelectedEvent : UnityEvent<SelectedEventData> { }
