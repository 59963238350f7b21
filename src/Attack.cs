/*
 * Rolls and resolves one marine attack in two phases. AttackMethod turns the marine toward its
 * aim, rolls, applies the skill modifier and the close-range penalty, stores the result and starts
 * the attack animation. Later calls from animation events use GrenadeLocationModifier to scatter a
 * grenade and AttackResultCycle to start the cooldown and hand damage to TearsCombatSO by weapon
 * class. result, attackRoll, toHitMod and dud persist in fields between these calls, so each later
 * call uses the values of the latest AttackMethod. The area-damage paths raise nextAttacker once
 * they finish.
 */
using UnityEngine;
using static Combat_Manager;
using static AreaEffectCalculator;

public class Attack : MonoBehaviour
{
    [SerializeField] private GameObject marine;
    [SerializeField] private Combat_Marines combatMarines;
    [SerializeField] private Loadout loadout;
    [SerializeField] private UtilitiesSO utils;
    [SerializeField] private StopMovingSO stopMovingSO;
    [SerializeField] private AttackSO attackSO;
    [SerializeField] private MarineSO marineSO;
    [SerializeField] private ListSO grenadeTargetList;
    [SerializeField] private TearsCombatSO tearsCombatSO;
    /// <summary>
    /// Holds one of the Combat_Manager result constants returned by HitOrMiss.
    /// </summary>
    private int result;
    private int attackRoll;
    private int toHitMod;
    private int dmgMod;
    /// <summary>
    /// Set only on the crit-miss branch of GrenadeLocationModifier.
    /// </summary>
    private bool dud;
    public AttackAnim_GE attackAnimGE;
    public CombatDialogue_GE combatDialogue;
    /** Next attacker*/ public NextAttacker_GE nextAttacker;
    private MovementEventData moveData;
    private MarineStates marineStates;
    private Combat_Manager combatManager;

    /** Initiate attack*/
    public void AttackMethod()
    {
        moveData = new MovementEventData();
        combatManager = Combat_Manager.Instance;
        marineStates = marine.GetComponent<MarineStates>();
        marineStates.SetDodgingFalse();
        marineStates.SetAttackingTrue();

        float distanceBetweenTargets;
        Vector2 targetPos;
        // Grenade-launcher weapons aim at the stored grenade location; every other weapon aims at
        // the target object, which must not be null.
        if (loadout.GetBaseWeapon() is GrenadeLAoE_Weapon)
        {
            targetPos = combatMarines.GetGrenadeTargetLoc();
            distanceBetweenTargets = utils.DistanceToTarget((Vector2)marine.transform.position, targetPos);
            moveData.angle = utils.moveDir((Vector2)marine.transform.position, targetPos);
        }
        else
        {
            GameObject target = combatMarines.GetTargetObj();
            targetPos = (Vector2)target.transform.position;
            distanceBetweenTargets = utils.DistanceToTarget((Vector2)marine.transform.position, (Vector2)target.transform.position);
            moveData.angle = utils.moveDir((Vector2)marine.transform.position, targetPos);
        }
        moveData.mover = marine;
        moveData.listener = marine;
        // Stores the facing angle for this marine, then raises stop-moving through Combat_Marines.
        stopMovingSO.SetAngle(moveData.mover, moveData.angle);
        combatMarines.StopMovingDataConversion();

        attackRoll = combatManager.AttackRollCalc();
        int critRange = loadout.weaponData.criticalRange;
        toHitMod = 0;
        // A natural 1 and rolls at or above critRange keep their raw value. Other rolls get the
        // skill modifier, clamped between 2 and critRange - 1 so the modifier cannot create a crit
        // or a 1: with critRange 15, a 13 with +3 becomes 14.
        if (attackRoll != 1 && attackRoll < critRange) // Modifier for skill
        {
            toHitMod = marineSO.toHitMod;
            int adjustedRoll = attackRoll + toHitMod;
            adjustedRoll = Mathf.Clamp(adjustedRoll, 2, critRange - 1);
            attackRoll = adjustedRoll;
        }

        // Applied after the skill step and to any roll, crits included: a 17 becomes 13 and a 1
        // becomes 2.
        if (loadout.HasProximityPenalty() && distanceBetweenTargets <= 2)
        {
            attackRoll = RiflePenalty();
        }
        // The adjusted roll is judged against the fixed value 8 and the weapon's critRange.
        result = combatManager.HitOrMiss(attackRoll, 8, critRange);
        attackSO.AttackAnimCycle(marine, targetPos, loadout.weaponData.weaponType);
    }

    private int RiflePenalty()
    {
        // Clamped to 2..15, so a roll of 5 becomes 2.
        int adjustedRoll = Mathf.Clamp(attackRoll - 4, 2, 15);
        // toHitMod starts each attack at 0, or at the skill modifier on that path.
        toHitMod -= 4;
        return adjustedRoll;
    }
    public void AttackResultCycle()
    {
        combatMarines.StartWeaponCooldown(result);
        // Shadows the field with the same value.
        int attackRoll = GetAttackRoll();
        int armorPen = loadout.weaponData.armorPen;
        string weaponName = loadout.weaponData.weaponName;
        BaseWeaponSO baseWeapon = loadout.GetBaseWeapon();
        if (baseWeapon is LAoE_Weapon) AoEDamageCalc(result, attackRoll, armorPen, weaponName);
        else if (baseWeapon is STAoE_Weapon) STAoEDamageCalc(result, attackRoll, armorPen, weaponName);
        else RegularDamageCalc(baseWeapon, result, attackRoll, armorPen, weaponName);
    }

    private void AoEDamageCalc(int result, int attackRoll, int armorPen, string weaponName)
    {
        // Only a crit miss that turned out a dud ends with no damage; a crit miss that is not a
        // dud still damages whoever stands at the marine's own position.
        if (dud && result == CRIT_MISS)
        {
            tearsCombatSO.GrenadeCritMiss(marine, dud);
            grenadeTargetList.gameObjectList.Clear();
            nextAttacker.Raise();
        }
        else GrenadeDamageCalc(result, attackRoll, armorPen, weaponName);
    }

    private void STAoEDamageCalc(int result, int attackRoll, int armorPen, string weaponName)
    {
        if (result == MISS) tearsCombatSO.NormalMiss(marine, attackRoll, weaponName, toHitMod);
        else GrenadeDamageCalc(result, attackRoll, armorPen, weaponName);
    }

    private void RegularDamageCalc(BaseWeaponSO baseWeapon, int result, int attackRoll, int armorPen, string weaponName)
    {
        // dmgMod is added only to melee damage but is still passed on for the other weapons.
        dmgMod = marineSO.dmgMod;
        int damage;
        if (baseWeapon is MeleeSTSD_Weapon)
        {
            // The int Random.Range excludes the upper bound, so + 1 lets maxDmg itself be rolled.
            damage = Random.Range(loadout.weaponData.minDmg, loadout.weaponData.maxDmg + 1) + dmgMod;
        }
        else
        {
            damage = Random.Range(loadout.weaponData.minDmg, loadout.weaponData.maxDmg + 1);
        }
        switch (result)
        {
            case NORMAL_HIT:
                tearsCombatSO.NormalHit(marine, combatMarines.GetTargetObj(), attackRoll, damage, armorPen, weaponName, toHitMod, dmgMod);
                break;
            case MISS:
                tearsCombatSO.NormalMiss(marine, attackRoll, weaponName, toHitMod);
                break;
            case CRIT_HIT:
                // A crit adds maxDmg to the roll: min 2, max 6, a roll of 4 gives 4 + 6 = 10.
                damage += loadout.weaponData.maxDmg;//double damage SO
                tearsCombatSO.CritHit(marine, combatMarines.GetTargetObj(), damage, armorPen, weaponName);
                break;
            case CRIT_MISS:
                tearsCombatSO.CritMiss(marine, combatMarines.GetTargetObj(), loadout.weaponData.weaponType, weaponName);
                break;
        }
    }

    private void GrenadeDamageCalc(int result, int attackRoll, int armorPen, string weaponName)
    {
        // A crit miss is reported first and then still damages every unit in the list.
        if (result == CRIT_MISS) tearsCombatSO.GrenadeCritMiss(marine, dud);
        // With an empty list no damage is dealt, but the turn still passes below.
        if (grenadeTargetList.gameObjectList.Count > 0)
        {
            foreach (GameObject target in grenadeTargetList.gameObjectList)
            {
                int damage;
                int iterations;
                switch (result)
                {
                    case CRIT_HIT:
                        // A crit hit adds maxDmg to each target's roll and doubles the number of
                        // damage iterations.
                        damage = loadout.weaponData.maxDmg + Random.Range(loadout.weaponData.minDmg, loadout.weaponData.maxDmg + 1);
                        iterations = loadout.weaponData.damageIterations * 2;
                        tearsCombatSO.GrenadeDamage(marine, target, attackRoll, damage, armorPen, iterations, weaponName, toHitMod);
                        break;
                    case CRIT_MISS:
                        damage = Random.Range(loadout.weaponData.minDmg, loadout.weaponData.maxDmg + 1);
                        iterations = loadout.weaponData.damageIterations;
                        tearsCombatSO.GrenadeDamage(marine, target, attackRoll, damage, armorPen, iterations, weaponName, toHitMod);
                        break;
                    default:
                        damage = Random.Range(loadout.weaponData.minDmg, loadout.weaponData.maxDmg + 1);
                        iterations = loadout.weaponData.damageIterations;
                        tearsCombatSO.GrenadeDamage(marine, target, attackRoll, damage, armorPen, iterations, weaponName, toHitMod);
                        break;
                }
            }
            // Emptied so the next throw starts from an empty list.
            grenadeTargetList.gameObjectList.Clear();
        }
        nextAttacker.Raise();
    }

    public void GrenadeLocationModifier()
    {
        switch (result)
        {
            case MISS:
                // A miss scatters the grenade by half of (8 - attackRoll): a roll of 4 moves it 2
                // units.
                CalculateNewGrenadeLoc(combatMarines.GetGrenadeTargetLoc(), 8 - attackRoll);
                break;
            case CRIT_MISS:
                // On a crit miss about half the throws are duds; one that is not a dud lands at
                // the thrower's own position.
                dud = CoinFlip();
                if (!dud)
                {
                    combatMarines.SetGrenadeLoc((Vector2)marine.transform.position);
                }
                break;
            case NORMAL_HIT:
            case CRIT_HIT:
                break;
        }
    }

    private bool CoinFlip()
    {
        return Random.Range(0f, 1f) > 0.5f;
    }

    private void CalculateNewGrenadeLoc(Vector2 currentLoc, float missedBy)
    {
        // Picks one of eight directions in 45° steps: 3 gives 135°.
        int newDirection = Random.Range(0, 8) * 45;
        float newDirectionRad = Mathf.Deg2Rad * newDirection;
        float locX = currentLoc.x + (missedBy / 2) * Mathf.Cos(newDirectionRad);
        float locY = currentLoc.y + (missedBy / 2) * Mathf.Sin(newDirectionRad);
        Vector2 newLoc = new Vector2(locX, locY);
        combatMarines.SetGrenadeLoc(newLoc);
    }

    public int GetAttackRoll()
    {
        return attackRoll;
    }

    public int GetResult()
    {
        return result;
    }

    public bool GetDud()
    {
        return dud;
    }
}
