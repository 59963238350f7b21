/*
 * Runs turn-based combat as a singleton. Units join an initiative list through
 * AddToInitiativeList. CombatLoop repeatedly copies the list, drops destroyed or inactive entries,
 * sorts by descending initiative and hands out one turn at a time. Each turn waits for the
 * nextAttacker flag, clears it, checks readiness, and raises TakeTurn for the unit or NextAttacker
 * to pass on. SetNextAttackerTrue sets the flag again. Update raises NextAttacker after two
 * seconds of waiting so one turn cannot hold the loop forever. EndCombat stops all coroutines and
 * clears the list. The class also gives d20 rolls, hit classification and delayed cooldown events.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine;
using System.Linq;

/// <summary>
/// Pairs a unit with its initiative score; turns are handed out highest score first.
/// </summary>
[System.Serializable] public class CombatActionData
{
    [HideInInspector]
    public int initiative;
    [HideInInspector]
    public GameObject attacker;
}

public class Combat_Manager : MonoBehaviour
{
    [SerializeField]
    private List<CombatActionData> combatList = new List<CombatActionData>();
    [SerializeField]
    private GameStatesSO gameStates;
    [SerializeField]
    private ListSO unitList;
    [SerializeField]
    private ListSO tyranidList;
    [SerializeField]
    private TearsCombatSO tearsCombat;
    /// <summary>
    /// True when the loop may give out the next turn; each turn clears it and SetNextAttackerTrue
    /// sets it again.
    /// </summary>
    private bool nextAttacker;
    /// <summary>
    /// Keeps CombatLoop's while running; Update reads the game state instead of this flag.
    /// </summary>
    private bool combat;
    private bool timerActive;
    private float timer;
    /// <summary>
    /// Seconds of waiting after which Update forces the next turn.
    /// </summary>
    private float timeLimit = 2f;
    /// <summary>
    /// One instance is reused for every cooldown event, with its attacker field overwritten each
    /// time.
    /// </summary>
    private WeaponCooldownEventData weaponCooldownData;
    public WeaponCooldown_GE weaponCooldown;
    public ArmorUpdate_GE armorUpdateGE;

    public NextAttacker_GE nextAttackerGE;

    public TakeTurn_GE takeTurn;    
    public AttackNearest_GE attackNearest;

    public static Combat_Manager Instance { get; private set; }    

    private void Awake()
    {
        // The first instance becomes Instance; any later one destroys its own GameObject.
        if (Instance == null)
        {
            Instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
        
        weaponCooldownData = new WeaponCooldownEventData();
        nextAttacker = false;
        combat = false;
    }

    private void Update()
    {
        
        // Example: combat is on and no turn has been signalled; once deltaTime sums reach 2
        // seconds (about 120 frames at 60 fps), NextAttacker is raised and counting restarts from
        // zero.
        if(gameStates.GetCombat() && !nextAttacker)
        {
            if (!timerActive)
            {
            // Start the timer while waiting for the next attacker
                timer = 0f;
                timerActive = true;
            }
        
            timer += Time.deltaTime; // Accumulate the elapsed time
        
            if(timer >= timeLimit)
            {
                nextAttackerGE.Raise(); // Call the timeout event
                timer = 0f; // Reset the timer
                timerActive = false;
            }
        }
        else
        {
            // Reset the timer and deactivate while not waiting
            timer = 0f;
            timerActive = false;
        }
    }

    public void CombatStart()
    {
        // The armour refresh starts alongside the loop. nextAttacker starts true so the first turn
        // is handed out without waiting.
        StartCoroutine(DynamicArmorValue());
        nextAttacker = true;
        combat = true;
        StartCoroutine(CombatLoop());
    }

    public void ResumeCombatLoop()
    {
        // Starts a new CombatLoop coroutine and does not stop any that is already running.
        StartCoroutine(CombatLoop());
    }

    public void AddToInitiativeList(CombatActionData combatData)
    {
        // Each attacker appears at most once; adding the same object again is ignored.
        if(!CombatListCheck(combatData.attacker))
        {
            combatList.Add(combatData);
        }
    }

    public void RemoveFromInitiativeList(GameObject deceased)
    {
        // Removes every entry for the unit. A pass already in progress works on its own copy,
        // where the null and alive checks handle the removed unit.
        combatList.RemoveAll(data => data.attacker == deceased);
    }

    IEnumerator CombatLoop()
    {
        while(combat)
        {
            
            if(combatList != null)
            {
                // A copy is iterated so that adds and removals made during turns do not change the
                // pass in progress.
                List<CombatActionData> currentCombatList = combatList.ToList();
            // Remove any destroyed or inactive attackers from the list
                currentCombatList.RemoveAll(data => data.attacker == null || !data.attacker.activeInHierarchy);

                // Comparing data2 to data1 sorts descending: initiatives 3, 9, 5 become 9, 5, 3.
                currentCombatList.Sort((data1, data2) => data2.initiative.CompareTo(data1.initiative));

                foreach (CombatActionData attacker in currentCombatList)
                {
                    // Each turn waits until the previous one has signalled and the game is not
                    // paused.
                    yield return new WaitUntil(() => nextAttacker && !gameStates.GetPause());

                    nextAttacker = false;


                    GameObject myTurn = attacker.attacker;
                    // A unit destroyed since the snapshot passes its turn on.
                    bool ready = myTurn != null && ReadyToAttack(myTurn);
                    // Readiness is taken before the frame wait, and the event is raised after it.
                    yield return new WaitForEndOfFrame();

                    GameEventSender(ready, myTurn);
                    

                }
            }

            // Yielding after each full pass keeps an empty list from looping forever inside one
            // frame.
            yield return null;
        }
    }

    void GameEventSender(bool ready, GameObject myTurn)
    {
        // A unit that is not ready has its turn passed straight on through NextAttacker.
        if(ready)
        {
            takeTurn.Raise(myTurn);
        }
        else
        {
            nextAttackerGE.Raise();
        }
    }

    bool ReadyToAttack(GameObject myTurn)
    {
        bool ready = false;
        
        // Marines carry the "Circle" tag and tyranids the "Tyranid" tag; any other tag returns
        // false. A marine with a grenade loadout checks for a grenade target instead of its normal
        // target.
        if(myTurn.CompareTag("Circle"))
        {
            bool aliveCheck = MarineAliveCheck(myTurn);
            bool hasTarget;
            
            Combat_Marines combatMarines = myTurn.GetComponentInChildren<Combat_Marines>();
            Loadout loadout = myTurn.GetComponentInChildren<Loadout>();
            
            if(loadout.weaponData.weaponType == "Grenade")
            {
                hasTarget = combatMarines.HasGrenadeTarget();
            }
            else
            {
                hasTarget = combatMarines.GetTarget();
            }
            
            MarineStates marineStates = myTurn.GetComponent<MarineStates>();
            bool marineCanAttack = marineStates.GetStateCanAttack();
            bool marineAttacking = marineStates.GetStateAttacking();
            bool marineDying = marineStates.GetStateDying();
            
            if(aliveCheck && hasTarget && marineCanAttack && !marineAttacking && !marineDying)
            {
                ready = true;
            }
            // A marine with no target still gets the turn if both the global and its own AI flags
            // are on, it is not in delayed AI movement and it holds no grenade. The nearest
            // tyranid is assigned as its target first.
            if(aliveCheck && !hasTarget && marineCanAttack && !marineAttacking && !marineDying && gameStates.GetMarineAI() && marineStates.GetMarineAI() && !marineStates.GetDelayAIMoving() && loadout.weaponData.weaponType != "Grenade")
            {
                GameObject tyranid = tearsCombat.AttackNearestTyranid(myTurn.transform.position);
                combatMarines.SetTargetMarineAI(tyranid);
                ready = true;
            }
        }
        if(myTurn.CompareTag("Tyranid"))
        {
            bool aliveCheck = TyranidAliveCheck(myTurn);
            bool hasTarget = myTurn.GetComponentInChildren<NonSynapse_Behavior>().GetTargetMarine();
            Tyranid_States tyranidStates = myTurn.GetComponent<Tyranid_States>();
            bool tyranidAttacking = tyranidStates.GetStateAttacking();
            bool tyranidDying = tyranidStates.GetStateDying();

            if(aliveCheck && hasTarget && !tyranidAttacking && !tyranidDying)
            {
                
                ready = true;
            }
            // A tyranid whose target is gone picks the nearest marine for its next turn.
            if(aliveCheck && !hasTarget && !tyranidDying)
            {
                // ready stays false here, so this turn is passed on.
                attackNearest.Raise(myTurn);
            }
        }

        return ready;
    }

    bool MarineAliveCheck(GameObject attackerToCheck)
    {
        // Alive means still present in unitList; an empty list always gives false.
        if(unitList.gameObjectList.Count == 0)
        {
            return false;
        }

        return unitList.gameObjectList.Contains(attackerToCheck);
    }

    bool TyranidAliveCheck(GameObject attackerToCheck)
    {
        if(tyranidList.gameObjectList.Count == 0)
        {
            return false;
        }

        return tyranidList.gameObjectList.Contains(attackerToCheck);
    }

    bool CombatListCheck(GameObject attackerToCheck)
    {
        // Linear search by object reference.
        if(combatList.Count == 0)
        {
            return false;
        }

        foreach(CombatActionData data in combatList)
        {
            if(data.attacker == attackerToCheck)
            {
                return true;
            }
        }

        return false;
    }

    public void SetNextAttackerTrue()
    {
        nextAttacker = true;
    }

    /// <summary>
    /// The caller must start this with StartCoroutine. After cooldown seconds it raises the event
    /// with the attacker. The shared data object carries whichever attacker was assigned just
    /// before raising.
    /// </summary>
    public IEnumerator WeaponCooldown(GameObject attacker, float cooldown)
    {
        yield return new WaitForSeconds(cooldown);
        weaponCooldownData.attacker = attacker;
        weaponCooldown.Raise(weaponCooldownData);
        
    }

    public int AttackRollCalc()
    {
        // The integer Random.Range excludes its upper bound, so rolls are 1 to 20 inclusive.
        return Random.Range(1, 21);
    }

    public const int NORMAL_HIT = 1, MISS = 2, CRIT_HIT = 3, CRIT_MISS = 4;
    /// <summary>
    /// The checks run in order. Example with minHit 10 and crit 19: a roll of 15 gives NORMAL_HIT,
    /// 5 gives MISS, 19 or 20 gives CRIT_HIT, and 1 gives CRIT_MISS. A 1 reaches CRIT_MISS only
    /// when it is below both minHit and crit.
    /// </summary>
    public int HitOrMiss(int roll, int minHit, int crit)
    {
        if(roll >= minHit && roll < crit)
        {
            //Hit
            return NORMAL_HIT;
        }

        if(roll < minHit && roll > 1)
        {
            //Miss
            return MISS;
        }

        if(roll >= crit)
        {
            //Critical
            return CRIT_HIT;
        }

        if(roll == 1)
        {
            //Crit Fail
            return CRIT_MISS;
        }

        //Miss
        return MISS;
    }

    IEnumerator DynamicArmorValue()
    {
        // Raises ArmorUpdate every 0.1 seconds until this component's coroutines are stopped.
        while (true)
        {
            var waitTime = new WaitForSeconds(0.1f);  // Lower this number for faster updates
            yield return waitTime;
            armorUpdateGE.Raise();
        }
    }

    public void EndCombat()
    {
        combat = false;

        // Ends CombatLoop, DynamicArmorValue and any pending WeaponCooldown waits started on this
        // component.
        StopAllCoroutines();

        combatList.Clear();
    }
}
