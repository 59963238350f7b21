using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Pathfinding;

/// <summary>
/// Per-tyranid combat brain for tyranids acting without orders: initialisation, the turn loop,
/// attacks, cooldowns and damage.
/// </summary>
public class NonSynapse_Behavior : MonoBehaviour
{
    [SerializeField] GameStatesSO gameStates;        // reference to the gameState so class
    [SerializeField] UtilitiesSO utils;              // reference to the utilities so class
    [SerializeField] TyranidCombatSO tyCombat;       // reference to the Tyranid combat so class
    [SerializeField] TyranidAISO tyranidAI;          // reference to the tyranidAI so class
    [SerializeField] TearsCombatSO tearsCombat;      // reference to the tears combat so class
    [SerializeField] Tyranid_States tyStates;        // reference to the calling tyranids states
    [SerializeField] BioformType bioform;            // reference to the bioformType class
    [SerializeField] WhoAmITy whoAmI;                // reference to whoAmIClass
    [SerializeField] Animation_Methods_Ty animsTy;   // reference to the Animation Methods Ty class
    [SerializeField] GameObject animMethods;         // reference to the Animation Methods Ty gameObject
    [SerializeField] ListSO unitList;                // reference to the list of all marines in game (UnitList/GameObj.Scrpt.SO/UnitListSO)
    [SerializeField] ListSO tyranidList;             // reference to the tyranid list (TyranidList/GameObj.Scrpt.SO/UnitListSO)
    [SerializeField] ListSO withSanguinius;          // reference to list of marines with sanguinius (SanguiniusList/GameObj.Scrpt.SO/UnitListSO)
    [SerializeField] InitiativeTy initTy;            // reference to the initiativeTy
    [SerializeField] ListSO grenadeTargetList;       // reference to grenadeTargetList
    [SerializeField] GameObject tyranid;             // reference to the tyranid gameObject
    [SerializeField] GameObject targetMarine;        // reference to the target Marine gameObject
    Vector2 moveToLoc;                               // intermittent location during attack moves
    int type;                                        // type of the tyranid
    int health;                                      // the tyranid's health
    int attackRange;                                 // attack range of the tyranid
    float cooldown;                                  // cooldown of the tyranid's weapon
    bool dying;                                      // bool to save this gameObject's dying state
    bool synapse;                                    // bool to check for synapse
    bool resumeLoop;                                 // bool to resume the combat loop
    Combat_Manager combatManager;                    // reference to the turn taking manager
    public NextAttacker_GE nextAttacker;             // event to set the next attacker

    // orders variables
    public GiveOrders_GE giveOrdersGE;
    public ReceiveOrders_GE receiveOrdersGE;

    /// <summary>
    /// Every tyranid receives the spawn event; only the instance matching spawned initialises, and
    /// it starts with a random target and an attack move.
    /// </summary>
    public void InitializeTyranid(GameObject spawned)   // initialize tyranid
    {
        tyranid = whoAmI.GetMe();                       // get this instance of the tyranid
        if (spawned == tyranid)                         // if the specified tyranid is this instance's tyranid
        {
            type = bioform.GetBioformType();            // set the type reference
            tyranidList.TyranidAdd(tyranid, type);      // add tyranid to corresponding list
            tyCombat.SetWeaponStats(tyranid, type);     // set the weaponry information
            combatManager = Combat_Manager.Instance;    // the live combat manager
            animsTy = animMethods.GetComponent<Animation_Methods_Ty>();             // reference to animMethods attached script
            health = bioform.GetHealth();               // get health from bioform
            cooldown = bioform.GetCooldown();           // get cooldown from bioform
            attackRange = bioform.GetAttackRange();     // get attack range from bioform
            initTy.InitializeInitTy();                  // register with the initiative queue
            targetMarine = tyranidAI.AttackRandomMarine();  // get and set the target marine and save the locale
            moveToLoc = targetMarine.transform.position;
            AttackMove();                               // begin attack move
        }
    }

    /// <summary>
    /// A turn handed out just before this tyranid was killed is not taken, so nothing cuts off its
    /// death animation.
    /// </summary>
    public void CombatLoop(GameObject attacker)         // combat loop after initial attack move
    {
        if (attacker == tyranid && !tyStates.GetStateDying())
        {
            StartCoroutine(CombatLoopCorotuine());
        }
    }

    /// <summary>
    /// Warriors and Neurothropes wait for orders after the weapon check; others resume at once. Any
    /// held order then pauses the loop until the order script calls ResumeCombatLoop.
    /// </summary>
    IEnumerator CombatLoopCorotuine()                   // enumerator for combat
    {
        resumeLoop = false;
        if (type == (int)NameType.WARRIOR || type == (int)NameType.NEUROTHROPE)  // if warrior or neurothrope
        {                                               // do a weapon check
            WarriorWeaponCheck();                       // call the weapon check
            giveOrdersGE.Raise();
        }
        else
        {
            moveToLoc = targetMarine.transform.position;   // set locale to target marine's position
            resumeLoop = true;
        }

        if (tyStates.GetHasOrders())
        {
            resumeLoop = false;
            receiveOrdersGE.Raise(tyranid, tyStates.GetOrders());
        }
        
        yield return new WaitUntil(() => resumeLoop);   // wait until the loop is resumed
        
        Vector2 currentPos = tyranid.transform.position;                        // set currentPos as vector 2 variable
        Vector2 targetPos = moveToLoc;                                          // set targetPos as vector 2 variable
        float distanceToTarget = utils.DistanceToTarget(currentPos, targetPos); // call distanceToTarget equation

        // Out of range means move and end the turn; the later in-range checks fail for the same
        // distance.
        if (bioform.GetAttackRange() < distanceToTarget)        // if out of range attack move and register for next attacker
        {
            AttackMove();
            nextAttacker.Raise();
        }
        
        if (tyStates.GetStateCanAttack() && bioform.GetAttackRange() >= distanceToTarget)  // if attack is allowed and
        {                                                                                  // within range start attack
            tyStates.SetAttackingTrue();      // attack is beginning!
            Attack();                         // call attack method
        }

        if (!tyStates.GetStateCanAttack() && bioform.GetAttackRange() >= distanceToTarget) // if attack not allowed but in range
        {                                                                                  // call pileIn and idle animation
            // Tyranids that piled in, or whose target is in the Sanguinius list, skip the idle
            // animation.
            if (!PileIn(distanceToTarget, targetPos) && !withSanguinius.gameObjectList.Contains(targetMarine))
            {
                float dir = utils.moveDir(tyranid.transform.position, targetMarine.transform.position);
                animsTy.IdleTyranids(dir, type);
            }
            nextAttacker.Raise();                 // register for next attacker
        }
    }

    public void SetSurroundData(SurroundEventData surroundEvent)  // set the surround attack data
    {
        if (tyranid == surroundEvent.attacker)
        {
            SetTargetMarine(surroundEvent.target);
            SetSurroundLocation(surroundEvent.location);
        }
    }

    public void SetSurroundLocation(Vector2 location) // set surround loc
    {
        moveToLoc = location;
    }

    public void SetTargetMarine(GameObject newTarget) // set target marine
    {
        targetMarine = newTarget;
    }

    /// <summary>
    /// A target that has left the unit list also clears this tyranid's orders, so a stale order is
    /// not resumed.
    /// </summary>
    public bool GetTargetMarine()                     // get target marine
    {
        if (targetMarine != null && unitList.gameObjectList.Contains(targetMarine))
        {
            return true;
        }
        else
        {
            tyStates.SetHasOrdersFalse();
            tyStates.SetOrders("");
            
            return false;
        }
    }

    public GameObject GetTargetMarineObj()     // get target marine
    {
        if (targetMarine != null && unitList.gameObjectList.Contains(targetMarine))
        {
            return targetMarine;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// A living tyranid whose target is gone loses its orders and attack state, then retargets the
    /// nearest marine.
    /// </summary>
    public void DoIHaveATarget()                        // check if the tyranid has a target and don't let't it have
    {                                                   // one that isn't on a board (ie. a dead mess of marine pixels)
        dying = tyStates.GetStateDying();
        if (!dying && !unitList.gameObjectList.Contains(targetMarine))
        {
            tyStates.SetHasOrdersFalse();
            tyStates.SetOrders("");
            tyStates.SetAttackingFalse();
            AttackNearestMarine(tyranid);
        }
    }

    public void AttackNearestMarine(GameObject unemployedTyranid)  // call tyranidAI to attack nearest onBoard marine
    {
        if (unemployedTyranid == tyranid)
        {
            targetMarine = tyranidAI.AttackNearestMarine(tyranid.transform.position);
        }
    }

    public void AttackMove()                                    // call tyranidAI to attack move
    {
        tyranidAI.MoveToPosition(tyranid, moveToLoc, type);     // pass moveToLoc variable to tyranidAI class method
        tyStates.SetAttackingFalse();                           // update the bools in tyranidStates
        tyStates.SetMovingTrue();
    }

    /// <summary>
    /// Returns true only when a move was issued. For example, a range of 6 and distance 10 gives 6
    /// &gt; 5, so it moves 6 / 2 = 3 toward the target, using integer division.
    /// </summary>
    bool PileIn(float distanceToTarget, Vector2 targetPos)      // pile in toward targeted marine
    {
        if (type == (int)NameType.WARRIOR || type == (int)NameType.NEUROTHROPE)  // if warrior or neurothrope
        {                                               // no pile in
            return false;
        }
        
        else if (bioform.GetAttackRange() > distanceToTarget / 2)  // if attack range greater than distance to target
        {                                                          // move towards half the distance between them
            int pileInDistance = bioform.GetAttackRange() / 2;
            Vector2 moveToVector = utils.AttackMoveCalc(tyranid.transform.position, targetPos, pileInDistance);
            moveToLoc = moveToVector;
            tyranidAI.MoveToPosition(tyranid, moveToLoc, type);
            tyStates.SetAttackingFalse();
            tyStates.SetMovingTrue();
            return true;
        }
        return false;
    }

    public void Attack()                                        // regular attack
    {
        tyStates.SetMovingFalse();   // set moving to false

        float dir = utils.moveDir(tyranid.transform.position, targetMarine.transform.position);

        if (bioform.GetWeaponType() == "Ranged")
        {
            animsTy.RangedAtkTyranid(dir, type);
        }
        else
        {
            animsTy.MeleeTyranid(dir, type);
        }

        synapse = gameStates.GetSynapse();                   // get synapse state
        int attackRoll = combatManager.AttackRollCalc();     // call combat manager's AttackRollCalc to get dX roll for hit
        int critRange = bioform.GetCritThreatRange();        // get critThreatRange
        // mod stays 0 without synapse; with synapse it is the difference between the normal and
        // synapse hit thresholds, for example 5 - 3 = 2.
        int mod = 0;                                         // declare the roll modifier as zero
        int hitOrMiss;                                       // hit result

        if (synapse)
        {
            int hit = bioform.GetMinHitSynapse();            // get minHitSynapse from bioform
            mod = bioform.GetMinHitInstinct() - bioform.GetMinHitSynapse();    // get modifier value
            hitOrMiss = combatManager.HitOrMiss(attackRoll, hit, critRange);   // call combat manager's HitOrMiss to get result
        }
        else
        {
            int hit = bioform.GetMinHitInstinct();           // get hitOnNormal from bioform
            hitOrMiss = combatManager.HitOrMiss(attackRoll, hit, critRange);   // call combat manager's HitOrMiss to get result
        }

        // The cooldown starts before the result is resolved, so the attack is locked out even if
        // the target dies from this hit.
        WeaponCooldownStart(attackRoll);
        tyCombat.HitResultSort(tyranid, targetMarine, hitOrMiss, attackRoll, mod);   // call combatSO to sort result
    }

    public void WeaponCooldownEnd(WeaponCooldownEventData weaponCooldownData)
    {
        if (weaponCooldownData.attacker == tyranid)
        {
            tyStates.SetCanAttackTrue();
        }
    }
    void WeaponCooldownStart(int roll)          // cooldown until weapon can attack again
    {
        tyStates.SetCanAttackFalse();
        // A roll of 1 doubles the cooldown; for example, 2 seconds becomes 4.
        if (roll == 1)
        {
            StartCoroutine(combatManager.WeaponCooldown(tyranid, cooldown * 2));
        }
        else
        {
            StartCoroutine(combatManager.WeaponCooldown(tyranid, cooldown));
        }

    }

    /// <summary>
    /// The scan checks marines in list order. The first marine within 4 units switches to melee and
    /// stops the scan; each farther marine before it sets ranged again.
    /// </summary>
    void WarriorWeaponCheck()                                    // checks the warrior weapon loadout vs running the pathing
    {                                                            // to determine weapon init stats
        if (type == (int)NameType.WARRIOR)
        {
            foreach (GameObject marine in unitList.gameObjectList)
            {
                if (utils.DistanceToTarget(tyranid.transform.position, marine.transform.position) <= 4)  // 2 squares away
                {
                    bioform.SetWeaponStats("Melee");                                                    // switch to PB and melee
                    targetMarine = tyranidAI.AttackNearestMarine(tyranid.transform.position);           // updated target marine
                    moveToLoc = utils.AttackMoveCalc(                                                   // updated attack move
                                            tyranid.transform.position, 
                                            targetMarine.transform.position,
                                            bioform.GetAttackRange()
                                            );
                    break;
                }
                else
                {
                    bioform.SetWeaponStats("Ranged");
                }
            }
        }
    }

    /// <summary>
    /// Health is only reduced when the unit survives; on lethal damage it is left unchanged. Damage
    /// equal to health counts as death.
    /// </summary>
    public bool AmIADeadBug(int damage)           // check if damage is enough to reduce below zero and return bool
    {
        if (damage >= health)                       // if enough to reduce below 0 return true (they're dead!)
        {
            return true;
        }
        else                                        // otherwise reduce health by damage and return false
        {
            health -= damage;
            return false;                           // (they're not dead!)
        }
    }

    /// <summary>
    /// The blast check uses a strict comparison, so a unit exactly at blastRadius is not added.
    /// </summary>
    public void GrenadeTargetCheck(Vector2 targetLoc, int blastRadius)    // check distance to target and determine
    {                                                                     // if in blast radius
        if (utils.DistanceToTarget(tyranid.transform.position, targetLoc) < blastRadius)
        {
            grenadeTargetList.AddToList(tyranid);
        }
    }

    /// <summary>
    /// This tyranid stands in the selected marine's target list while it is in his weapon range.
    /// </summary>
    public void FindTargets(FindTargetsEventData findTargetsData)
    {
        findTargetsData.targetList.RemoveFromList(tyranid);
        if (tearsCombat.FindTargets(findTargetsData.attacker, findTargetsData.attackerPos, findTargetsData.attackRange, tyranid) != null)
        {
            findTargetsData.targetList.AddToList(tyranid);
        }
    }

    public void ResumeCombatLoop()                     // call to begin combat loop
    {
        resumeLoop = true;
    }

    public void IdleCall()                      // idle animation call
    {
        animsTy.IdleTyranids(180, type);
    }
}
