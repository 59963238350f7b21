using UnityEngine;

/// <summary>
/// Per-tyranid state flags and current orders, the tyranid counterpart of MarineStates.
/// </summary>
public class Tyranid_States : MonoBehaviour
{
    [SerializeField] bool moving;
    [SerializeField] bool attacking;
    [SerializeField] bool dying;
    // Starts true: NonSynapse_Behavior only toggles it around cooldowns.
    [SerializeField] bool canAttack = true;
    [SerializeField] bool hasOrders;
    [SerializeField] string orders = "";

    // A tyranid taken from the pool starts with the flags a new one has.
    void OnEnable() {
        moving = attacking = dying = hasOrders = false;
        canAttack = true;
        orders = "";
    }

    public void SetMovingTrue() {
        moving = true;
    }

    public void SetMovingFalse() {
        moving = false;
    }

    public bool GetStateMoving() {
        return moving;
    }

    public void SetAttackingTrue() {
        attacking = true;
    }

    public void SetAttackingFalse() {
        attacking = false;
    }

    public bool GetStateAttacking() {
        return attacking;
    }

    public void SetCanAttackTrue() {
        canAttack = true;
    }

    public void SetCanAttackFalse() {
        canAttack = false;
    }

    public bool GetStateCanAttack() {
        return canAttack;
    }

    public void SetDyingTrue() {
        dying = true;
    }

    public void SetDyingFalse() {
        dying = false;
    }

    public bool GetStateDying() {
        return dying;
    }

    //TyranidAISO sets orders, NonSynapse_Behavior clears them
    public void SetHasOrdersTrue() {
        hasOrders = true;
    }

    public void SetHasOrdersFalse() {
        hasOrders = false;
    }

    public bool GetHasOrders() {
        return hasOrders;
    }

    public void SetOrders(string newOrders) {
        orders = newOrders;
    }

    public string GetOrders() {
        return orders;
    }
}
