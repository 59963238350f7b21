using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Shared AI order carrying an enemy object; every registered listener receives it.
/// </summary>
[CreateAssetMenu(menuName = "Game Events/Tyranids/AI/AttackNearest_GE")]
public class AttackNearest_GE : ScriptableObject
{
    /// <summary>
    /// Calls this event if another script invokes the Raise method of this event.
    /// Raises this event call through a list and invokes the listeners OnEventRaised method.
    /// </summary>
    public void Raise(GameObject tyranid)
    {
        // Backwards, so a listener disabling itself in response does not shift entries still to be
        // called.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(tyranid);
        }
    }
    /// <summary>
    /// Lets this event know that an object has been added to the list with it.
    /// </summary>
    /// <param name="listener"> A listener for this event, defined by the object themselves in the editor, from a child that must have the AttackNearest_GE_Listener script. </param>
    public void RegisterListener(AttackNearest_GE_Listener listener)
    {
        // Duplicates are skipped so each listener acts once per order.
        if (!listeners.Contains(listener))
        { 
            listeners.Add(listener);
        }
    }
    /// <summary>
    /// Removes an object experiencing OnDisable from the list, meaning they no longer want to listen for this event being called.
    /// </summary>
    /// <param name="listener"> A listener for this event, defined by the object themselves in the editor, from a child that must have the AttackNearest_GE_Listener script. </param>
    public void UnregisterListener(AttackNearest_GE_Listener listener)
    {
        // Absent listeners are ignored.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
    /// <summary>
    /// Serialized with the asset; tracks enabled listeners only.
    /// </summary>
    public List<AttackNearest_GE_Listener> listeners = new List<AttackNearest_GE_Listener>();
}
