using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Shared drag-select event; the same data object is handed to every listener in turn.
/// </summary>
[CreateAssetMenu(menuName = "Game Events/Selection/DragSelect_GE")]
public class DragSelect_GE : ScriptableObject
{
    /// <summary>
    /// Calls this event if another script invokes the Raise method of this event.
    /// Raises this event call through a list and invokes the listeners OnEventRaised method.
    /// </summary>
    /// <param name="dragSelectEventData"> A custom class holding all values in order to fufill multiple requests at once without too much messy code. </param>
    public void Raise(DragSelectEventData dragSelectEventData)
    {
        // Backwards so a listener unregistering mid-raise does not skip another; listeners later
        // in the list are called first.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(dragSelectEventData);
        }
    }
    /// <summary>
    /// Lets this event know that an object has been added to the list with it.
    /// </summary>
    /// <param name="listener"> A listener for this event, defined by the object themselves in the editor, from a child that must have the DragSelect_GE_Listener script. </param>
    public void RegisterListener(DragSelect_GE_Listener listener)
    {
        // Prevents a listener from running twice for one drag.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }
    /// <summary>
    /// Removes an object experiencing OnDisable from the list, meaning they no longer want to listen for this event being called.
    /// </summary>
    /// <param name="listener"> A listener for this event, defined by the object themselves in the editor, from a child that must have the DragSelect_GE_Listener script. </param>
    public void UnregisterListener(DragSelect_GE_Listener listener)
    {
        // Unknown listeners are ignored.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
    /// <summary>
    /// Holds only listeners whose objects are enabled.
    /// </summary>
    public List<DragSelect_GE_Listener> listeners = new List<DragSelect_GE_Listener>();
}
/// <summary>
/// Payload filled partly by the raiser and partly by each listener.
/// </summary>
[System.Serializable]
public class DragSelectEventData
{
    /// <summary>
    /// Hidden from the inspector because it is set at run time, not in the editor.
    /// </summary>
    [HideInInspector]
    public GameObject selected = null;
    [HideInInspector]
    public GameObject listener;
    [HideInInspector]
    public GameObject selectedProfile;
}

/// <summary>
/// Concrete subclass so the editor can show and serialize a response taking this payload.
/// </summary>
[System.Serializable]
public class DragSelectEvent : UnityEvent<DragSelectEventData> { }
