/*
 * Defines the attack-move payload and its UnityEvent type, plus a component that subscribes to
 * AttackMove_GE while enabled and forwards each payload to atkMoveResponse.
 */
using UnityEngine;
using UnityEngine.Events;
using System;

[Serializable]
public class AttackMoveEventData
{
    [HideInInspector]
    public GameObject atkMover;
    [HideInInspector]
    public GameObject target;
    [HideInInspector]
    public GameObject listener;
}

/// <summary>
/// A non-generic subclass, so Unity can serialize the atkMoveResponse field.
/// </summary>
[Serializable]
public class AttackMoveEvent : UnityEvent<AttackMoveEventData>
{

}

public class AttackMove_GE_Listener : MonoBehaviour
{

    public AttackMove_GE atkMove;
    public AttackMoveEvent atkMoveResponse;
    public AttackMoveEventData attackMoveEventData;

    private void OnEnable()
    {
        atkMove.RegisterListener(this);
    }

    private void OnDisable()
    {
        atkMove.UnregisterListener(this);
    }

    /// <summary>
    /// Forwards its parameter, not the attackMoveEventData field.
    /// </summary>
    public void OnEventRaised(AttackMoveEventData attackMoveEventData)
    {
        atkMoveResponse.Invoke(attackMoveEventData);
    }
}
