using UnityEngine;
using UnityEngine.Events;

//Event requires a generic type to conform to so make a concrete implementation:
[System.Serializable]
public class MovementEvent : UnityEvent<MovementEventData>
{
}

/// <summary>
/// Shared by every listener of a move raise. The fields are hidden in the inspector and filled at
/// runtime.
/// </summary>
[System.Serializable]
public class MovementEventData
{
    [HideInInspector]
    public GameObject mover;

    [HideInInspector]
    public Vector2 moverPos;

    [HideInInspector]
    public Vector2 targetLoc;

    [HideInInspector]
    public float angle;

    /// <summary>
    /// Set by each RightClickMove_GE_Listener to its own object just before its response runs.
    /// </summary>
    [HideInInspector]
    public GameObject listener;
}
