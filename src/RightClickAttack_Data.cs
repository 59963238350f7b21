using UnityEngine;
using UnityEngine.Events;

//Event requires a generic type to conform to so make a concrete implementation:
[System.Serializable]
public class AttackEvent : UnityEvent<AttackEventData>
{
}

/// <summary>
/// Shared by every listener of an attack raise. The fields are hidden in the inspector and filled
/// at runtime by the raiser, except for listener.
/// </summary>
[System.Serializable]
public class AttackEventData
{
    [HideInInspector]
    public GameObject attacker;

    [HideInInspector]
    public Vector2 attackerPos;

    [HideInInspector]
    public GameObject target;

    [HideInInspector]
    public Vector2 targetLoc;

    [HideInInspector]
    public float angle;

    /// <summary>
    /// Overwritten by each RightClickAttack_GE_Listener before its response runs, so it names the
    /// current listener only during that call.
    /// </summary>
    [HideInInspector] // Defaults to listener, which is the object the script is currently attached to
    public GameObject listener;

    [HideInInspector]
    public string weaponType;
}
