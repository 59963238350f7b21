using UnityEngine;
using UnityEngine.Events;

//Event requires a generic type to conform to so make a concrete implementation:
[System.Serializable]
public class FindTargetsEvent : UnityEvent<FindTargetsEventData>
{
}

/// <summary>
/// Filled in by whoever raises the event. The fields are hidden in the inspector, so values set in
/// the editor are not used for them.
/// </summary>
[System.Serializable]
public class FindTargetsEventData
{
    [HideInInspector]
    public GameObject attacker;

    [HideInInspector]
    public Vector2 attackerPos;

    [HideInInspector]
    public int attackRange;

    /// <summary>
    /// The result container; responses write into the raiser's instance, not into a copy.
    /// </summary>
    [HideInInspector]
    public ListSO targetList;
}
