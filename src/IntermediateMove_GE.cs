using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Game Events/Animations/Intermediate Move_GE")]
public class IntermediateMove_GE : ScriptableObject
{
    public List<IntermediateMove_GE_Listener> listeners = new List<IntermediateMove_GE_Listener>();

    //intermediate animation, which is sent from the unit, up to the back to the WhoAmI which assigns the correct gameObject based on the index
    //of the unit list on the given object.
    public void Raise(MovementEventData moveData)
    {
        // Iterates backwards, so a listener that unregisters during the call does not make the
        // loop skip the next one.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(moveData);
        }
    }

    /// <summary>
    /// Duplicates are ignored, so one raise calls each listener only once.
    /// </summary>
    public void RegisterListener(IntermediateMove_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(IntermediateMove_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
