/*
 * Defines the payload of a surround order and a listener that receives it from Surround_GE while
 * enabled. The payload holds an attacker, a target and a 2D location, and the listener forwards it
 * to the inspector-wired response.
 */
using UnityEngine;
using UnityEngine.Events;

[System.Serializable]
public class SurroundEventData
{
    [HideInInspector] public GameObject attacker;
    [HideInInspector] public GameObject target;
    [HideInInspector] public Vector2 location;
}

/// <summary>
/// A concrete, serializable subclass of the generic UnityEvent, so the response can be shown and
/// wired in the inspector.
/// </summary>
[System.Serializable]
public class SurroundEvent : UnityEvent<SurroundEventData> { }

public class Surround_GE_Listener : MonoBehaviour
{
    public Surround_GE surround;
    public SurroundEvent surroundResponse;

    public SurroundEventData surroundEventData;

    private void OnEnable()
    {
        surround.RegisterListener(this);
    }

    private void OnDisable()
    {
        surround.UnregisterListener(this);
    }

    public void OnEventRaised(SurroundEventData surroundEventData)
    {
        // The data object is passed on unchanged, and the same instance goes to every listener of
        // one Raise.
        surroundResponse.Invoke(surroundEventData);
    }
}
