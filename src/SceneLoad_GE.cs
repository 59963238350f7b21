using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// One asset shared by all scene-load listeners; raising it calls each one registered.
/// </summary>
[CreateAssetMenu(menuName = "Game Events/Scene Loading/SceneLoad_GE")]

public class SceneLoad_GE : ScriptableObject
{
    /// <summary>
    /// Calls this event if another script invokes the Raise method of this event.
    /// Raises this event call through a list and invokes the listeners OnEventRaised method.
    /// </summary>
    public void Raise()
    {
        // Runs from the end so a listener that unregisters during its response leaves earlier
        // indices intact.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised();
        }
    }
    /// <summary>
    /// Lets this event know that an object has been added to the list with it.
    /// </summary>
    /// <param name="listener"> A listener for this event, defined by the object themselves in the editor, from a child that must have the SceneLoad_GE_Listener script. </param>
    public void RegisterListener(SceneLoad_GE_Listener listener)
    { 
        // An object enabled more than once is still listed only once.
        if (!listeners.Contains(listener))
        { 
            listeners.Add(listener);
        }
    }
    /// <summary>
    /// Removes an object experiencing OnDisable from the list, meaning they no longer want to listen for this event being called.
    /// </summary>
    /// <param name="listener"> A listener for this event, defined by the object themselves in the editor, from a child that must have the SceneLoad_GE_Listener script. </param>
    public void UnregisterListener(SceneLoad_GE_Listener listener)
    {
        // Removing an absent listener is a no-op.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
    /// <summary>
    /// Public so it is serialized with the asset; contents follow enable and disable of listeners.
    /// </summary>
    public List<SceneLoad_GE_Listener> listeners = new List<SceneLoad_GE_Listener>();
}
