/*
 * Holds a marine's combat target and grenade aim point and drives its turn in the attack order.
 * When CombatLoop names this marine, it moves toward the target and passes the turn if out of
 * range, or, in range with ammo, starts Attack and raises ammo depletion. Attack and animation
 * events then call WeaponEffect, StartWeaponCooldown and, through the cooldown event,
 * EndWeaponCooldown. Initialize must run first, since it caches AttackMove, Attack, MarineStates
 * and the Combat_Manager singleton. The target is set by player orders or the AI and cleared on a
 * move order or when that tyranid dies.
 */
using UnityEngine;
using static Combat_Manager;

public class Combat_Marines : MonoBehaviour
{
    /// <summary>
    /// Public so CollideWithTarget can read it.
    /// </summary>
    [HideInInspector]public GameObject target;
    [SerializeField] private GameObject marine;
    [SerializeField] private Loadout loadout;
    [SerializeField] private GameObject attackMoveObj;
    [SerializeField] private GameObject attackObj;
    [SerializeField] private ListSO unitsSelected; 
    [SerializeField] private ListSO tyranidList;
    [SerializeField] private UtilitiesSO utils;
    [SerializeField] private AudioManagerRandSO audioSO;
    [SerializeField] private MovingSO moveSO;
    [SerializeField] private StopMovingSO stopMovingSO;
    [SerializeField] private TearsCombatSO tearsCombatSO;
    [SerializeField] private GameStatesSO gameStates;
    [SerializeField] private Initiative init;
    [SerializeField] private ListSO grenadeTargetList;
    [SerializeField] private MarineSO marineSO;
    public MovingAnim_GE move;
    public IdleAnim_GE idleAnimGE;
    public AttackAnim_GE attackAnimGE;
    /** Use to stop moving after arriving in range */ public StopMoving_GE stopMovingGE;   
    /** Use to activate effect after attack succeeded */ public WeaponEffect_GE weaponEffect;
    /** Use to indicate attack completed to next in line*/ public NextAttacker_GE nextAttacker;
    public CombatDialogue_GE combatDialogue;
    /** Use to deplete weapon ammo supply*/ public AmmoDepletion_GE ammoDepGE;
    private MovementEventData moveData;
    private AttackMove attackMove;
    private Attack attack;
    private MarineStates marineStates;
    private Vector2 grenadeLoc;
    private bool grenadeArmed = false;
    private Combat_Manager combatManager;

    public void Initialize()
    {
        combatManager = Combat_Manager.Instance;
        moveData = new MovementEventData();
        attackMove = attackMoveObj.GetComponent<AttackMove>();
        attack = attackObj.GetComponent<Attack>();
        marineStates = marine.GetComponent<MarineStates>();
    }

    public void CombatLoop(GameObject attacker)
    {
        if (attacker == marine)
        {
            Vector2 marinePos = (Vector2)marine.transform.position;
            Vector2 targetPos;
            // Grenades aim at the stored location, whether or not a target is alive.
            if (loadout.weaponData.weaponType == "Grenade")
                {
                    targetPos = grenadeLoc;
                    CombatLoopSort(marinePos, targetPos);
                    return;
                }

            else if(tyranidList.gameObjectList.Contains(target))
                {
                    targetPos = (Vector2)target.transform.position;
                    //Ranged
                    CombatLoopSort(marinePos, targetPos);
                    return;
                }

            else
            { 
                nextAttacker.Raise();
            }
        }
    }
    private void CombatLoopSort(Vector2 marinePos, Vector2 targetPos)
    {
        float distanceBetweenTargets = utils.DistanceToTarget(marinePos, targetPos);
        // The two tests are complements, so exactly one branch runs for any distance.
        if (loadout.weaponData.range < distanceBetweenTargets)
        {
            attackMove.AttackMoveMethod();
            // The turn passes as soon as the move starts; the attack happens in a later loop.
            nextAttacker.Raise();
        }
        if (loadout.weaponData.range >= distanceBetweenTargets)
        {
            // With no ammo left the turn passes without an attack.
            if (loadout.AmmoRemaining())
            {
                attack.AttackMethod();
                ammoDepGE.Raise(marine);
            }
            else
            {
                nextAttacker.Raise();
            }
        }
    }

    public void AttackCycle(AttackEventData attackData)
    {
        GameObject attacker = attackData.attacker;
        GameObject listener = attackData.listener;
        // Every marine gets this event; only the one that is also the listener acts on it.
        if (attacker == listener)//choose attacker via SO
        {                
            CacheAttackData(attackData);
            AttackAck(attackData);
            Vector2 marinePos = (Vector2)attacker.transform.position;
            Vector2 targetPos = (Vector2)attackData.target.transform.position;
            float distanceBetweenTargets = utils.DistanceToTarget(marinePos, targetPos);
            // Only moves when out of range; the attack itself is left to CombatLoop.
            if (loadout.weaponData.range < distanceBetweenTargets)
            {
                attackMove.AttackMoveMethod();
            }
            if (marineStates.GetDelayAIMoving())
            {
                marineStates.SetDelayAIFalse();
            }
        }
    }

    private void AttackAck(AttackEventData attackData)
    {
        audioSO.AckAttackOrd(attackData);
    }

    private void CacheAttackData(AttackEventData attackData)
    {
        target = attackData.target;
    }

    public void NullTargetOnMove()
    {
        target = null;
    }

    public void MyTargetDied(GameObject tyranid, int type)
    {
        // Only this marine's own target is cleared; the type argument is ignored.
        if (tyranid == target)
        {
            target = null;
        }
    }

    public bool GetTarget()
    {
        // True only when a target is set and still in tyranidList.
        if (target != null && tyranidList.gameObjectList.Contains(target))
        {
            return true;
        }
        else
        {
            return false;
        }
    }


    public GameObject GetTargetObj()
    {
        return target;
    }

    public void SetTargetMarineAI(GameObject tyranid)
    {
        target = tyranid;
    }

    public void SetGrenadeLoc(Vector2 location)
    {
        grenadeLoc = location;
    }

    public void SetGrenadeArmedTrue()
    {
        grenadeArmed = true;
    }

    public void SetGrenadeArmedFalse()
    {
        grenadeArmed = false;
    }

    public Vector2 GetGrenadeTargetLoc()
    {
        return grenadeLoc;
    }

    public bool HasGrenadeTarget()
    {
        return grenadeArmed;
    }

    public void GrenadeTargetCheck(Vector2 targetLoc, int blastRadius)
    {
        Vector2 marinePos = (Vector2)marine.transform.position;
        float distanceBetweenTargets = utils.DistanceToTarget(marinePos, targetLoc);
        // Strict comparison: with radius 3, a marine exactly 3 units away is not added.
        if (distanceBetweenTargets < blastRadius)
        {
            grenadeTargetList.AddToList(marine);
        }
    }

    public void WeaponEffect()
    {
        int result = attack.GetResult();
        BaseWeaponSO baseWeapon = loadout.GetBaseWeapon();
        if (baseWeapon is LAoE_Weapon) AoEEffect(result);
        else if (baseWeapon is STAoE_Weapon) STAoEEffect(result);
        else RegularEffect(result);
    }

    public void StartWeaponCooldown(int result)
    {
        marineStates.SetCanAttackFalse();
        if (result == CRIT_MISS)
        {
            // A crit miss doubles the cooldown: cooldown 2 becomes 4.
            StartCoroutine(combatManager.WeaponCooldown(marine, loadout.weaponData.cooldown*2));
        }
        else
        {
            StartCoroutine(combatManager.WeaponCooldown(marine, loadout.weaponData.cooldown));
        }
    }

    public void EndWeaponCooldown(WeaponCooldownEventData weaponCooldown)
    {
        GameObject attacker = weaponCooldown.attacker;
        
        // Every marine gets the cooldown event; only the matching one may attack again.
        if (attacker == marine)
        {
            marineStates.SetCanAttackTrue();
        }
    }

    public void StopMovingDataConversion()
    {
        moveData.mover = marine;
        moveData.listener = marine;
        stopMovingGE.Raise(moveData);
    }

    private void AoEEffect(int result)
    {
        // Area weapons show their effect on a miss too, since the grenade still lands. No target
        // is passed, so the flash goes where the grenade lands, not on a target kept from before.
        if (result == NORMAL_HIT || result == MISS || result == CRIT_HIT)
        {
            weaponEffect.Raise(marine, null);
        }
    }


    private void STAoEEffect(int result)
    {
        // Unlike area weapons, a miss here shows no effect.
        if(result == NORMAL_HIT || result == CRIT_HIT )
        {
            weaponEffect.Raise(marine, target);
        }
    }

    private void RegularEffect(int result)
    {
        if (result == NORMAL_HIT || result == CRIT_HIT)
        {
            weaponEffect.Raise(marine, target);
        }
    }
}
