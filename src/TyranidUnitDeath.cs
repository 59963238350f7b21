using UnityEngine;
using Pathfinding;

/// <summary>
/// Handles a tyranid's death; every instance receives the event and only the one whose parent
/// matches deadBug acts on it.
/// </summary>
public class TyranidUnitDeath : MonoBehaviour
{
    [SerializeField] Animation_Methods_Ty animMethods; // reference to instance of the animation methods called by ty
    [SerializeField] BioformType bioform;              // reference to BioformType
    GameObject tyranid;                                // holds this instance gameObject
    [SerializeField] ListSO tyranidList;               // reference to the tyranid list
    public RemoveFromInit_GE removeInit;               // invoke removing dead tyranid from initOrder
    public NextAttacker_GE nextAttacker;               // invoke setting the next attacker
    public Synapse_GE synapseGE;                       // invoke event checking synapse count

    public void UnitDeath(GameObject deadBug, int type)   // method called from Tyranid_States
    {                                                     // to invoke tyranid death
        tyranid = gameObject.transform.parent.gameObject;

        if (tyranid == deadBug)
        {
            removeInit.Raise(deadBug);                    // invoke remove from initOrder
            tyranidList.TyranidRemove(deadBug, type);     // invoke remove from tyranidList

            // Warriors and neurothropes trigger a synapse count check when they die.
            if (type == (int)NameType.WARRIOR || type == (int)NameType.NEUROTHROPE)
            {
                synapseGE.Raise();                        // invoke synapse count check
            }

            // Dying is set before the death animation starts so other scripts stop treating this
            // unit as active.
            tyranid.GetComponent<Tyranid_States>().SetDyingTrue();   // set tyStates dying to true
            
            animMethods = tyranid.GetComponentInChildren<Animation_Methods_Ty>();
            animMethods.DeathTyranid(type);

            // The turn is passed on last, after the unit has been taken out of the initiative
            // order and the lists.
            nextAttacker.Raise();                                    // invoke setting next attacker
        }
    }
}
