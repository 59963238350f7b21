/*
 * Declares the attack-action payload and its serializable UnityEvent. It also defines a component
 * that stays registered with Attack_GE only while enabled and passes each payload to
 * atkActionResponse.
 */
using UnityEngine;
using UnityEngine.Events;
using System;

[Serializable]
public class AttackActionEventData
{
    [HideInInspector]
    public GameObject attacker;
    [HideInInspector]
    public GameObject target;
    [HideInInspector]
    public GameObject listener;
}

[Serializable]
public class AttackActionEvent : UnityEvent<AttackActionEventData>
{

}

public class Attack_GE_Listener : MonoBehaviour
{
    public Attack_GE attack;
    public AttackActionEvent atkActionResponse;
    public AttackActionEventData attackActionEventData;

    private void OnEnable()
    {
        attack.RegisterListener(this);
    }

    private void OnDisable()
    {       
        attack.UnregisterListener(this);
    }

    /// <summary>
    /// Passes the received object on unchanged; the attackActionEventData field is not consulted.
    /// </summary>
    public void OnEventRaised(AttackActionEventData attackActionEventData)
    {
        atkActionResponse.Invoke(attackActionEventData);
    }
}
