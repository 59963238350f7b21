/*
 * Parameterless asset event: Raise calls OnEventRaised on each CharSheet_GE_Listener in its list,
 * last registered first. The register and unregister methods keep each listener in the list at
 * most once.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

[CreateAssetMenu(menuName = "Game Events/UI/CharacterSheet_GE")]
public class CharSheet_GE : ScriptableObject
{
    public List<CharSheet_GE_Listener> listeners = new List<CharSheet_GE_Listener>();

    public void Raise()
    {
        // The backward loop tolerates listeners removing themselves during a raise.
        for(int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised();
        }
    }

    public void RegisterListener(CharSheet_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(CharSheet_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }

}
