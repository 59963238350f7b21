/*
 * Turns a Tyranid attack result into damage, dodge and turn-advance events plus a colored combat
 * log line. HitResultSort reads the attacker's weapon stats from BioformType and sends the
 * Combat_Manager result constant to one of four handlers. Each handler raises combatDialogue with
 * its message. nextAttacker is raised on every miss and whenever a damage roll fails to beat
 * armor; a penetrating roll raises damageMarines instead. SetWeaponStats picks melee or ranged
 * stats from a type number.
 */
using UnityEngine;
using static Combat_Manager;

[CreateAssetMenu(menuName = "Scriptable Objects/Tyranids/Combat/Combat Methods")]
public class TyranidCombatSO : ScriptableObject
{
    public CombatDialogue_GE combatDialogue;
    public TakeDamageMarines_GE damageMarines;
    public Dodge_GE dodge;
    public NextAttacker_GE nextAttacker;

    /// <summary>
    /// Integer Random.Range excludes the maximum, so this returns 1 to 20.
    /// </summary>
    public int RollInitiative()
    {
        return Random.Range(1, 21);
    }

    public void HitResultSort(GameObject tyranid, GameObject targetMarine, int result, int attackRoll, int mod)
    {
        BioformType bioform = tyranid.GetComponent<BioformType>();
        string weaponName = bioform.GetWeaponName();
        int armorPen = bioform.GetArmorPen();
        int minDmg = bioform.GetMinDamage();
        int maxDmg = bioform.GetMaxDamage();
        int damageIterations = bioform.GetDamageIterations();

        // A result matching none of the four cases does nothing: no message and no nextAttacker.
        switch (result)
        {
            case NORMAL_HIT:
                NormalHit(tyranid, targetMarine, attackRoll, armorPen, minDmg, maxDmg, damageIterations, weaponName, mod);
                break;
            case MISS:
                NormalMiss(tyranid, targetMarine, attackRoll, weaponName, mod);
                break;
            case CRIT_HIT:
                CritHit(tyranid, targetMarine, armorPen, minDmg, maxDmg, damageIterations, weaponName);
                break;
            case CRIT_MISS:
                CritMiss(tyranid, targetMarine, weaponName);
                break;
        }
    }

    public void NormalHit(GameObject tyranid, GameObject targetMarine, int attackRoll, int armorPen, int minDmg, int maxDmg, int damageIterations, string weaponName, int mod)
    {
        int armor = targetMarine.GetComponentInChildren<Armor_Marines>().GetArmor();
        // Armor penetration lowers armor but never below zero. For example, armor 5 with armorPen
        // 7 gives 0, so any positive damage wounds. The upper bound only applies when armorPen is
        // negative.
        int effectiveArmor = Mathf.Clamp(armor - armorPen, 0, armor);
        // Integer Random.Range excludes maxDmg, so minDmg 2 and maxDmg 6 roll 2 to 5; equal bounds
        // return minDmg.
        int damage = Random.Range(minDmg, maxDmg);
        string modText = ModifierMod(mod);
        string message;

        // Damage must strictly exceed effective armor; a tie counts as not penetrating.
        if (damage > effectiveArmor)
        {
            message = "<color=#00b100>" + tyranid.name + "</color=#00b100> Attack Roll: <color=yellow>" + attackRoll + modText +
                      " </color=yellow>(hit) against <color=#ff4d4d>" + targetMarine.name + " </color=#ff4d4d> with " + weaponName +
                      " and wounds him!" + "\n";
            // Only the iteration count is passed on; the rolled damage decides whether a wound
            // happens, not how big it is.
            damageMarines.Raise(targetMarine, damageIterations);
        }
        else
        {
            message = "<color=#00b100>" + tyranid.name + "</color=#00b100> hit <color=#ff4d4d>" + targetMarine.name +
                      "</color=#ff4d4d> with " + weaponName + ", but did not penetrate his armor." + "\n";
            nextAttacker.Raise();
        }

        combatDialogue.Raise(message);
    }

    public void NormalMiss(GameObject tyranid, GameObject targetMarine, int attackRoll, string weaponName, int mod)
    {
        // The dodge is raised before the log line, and the turn passes on last.
        dodge.Raise(targetMarine);
        string modText = ModifierMod(mod);
        string message = "<color=#00b100>" + tyranid.name + "</color=#00b100> Attack Roll: <color=yellow>" + attackRoll + modText +
                         " </color=yellow>(miss) with " + weaponName + " against <color=#ff4d4d>" + targetMarine.name +
                         "</color=#ff4d4d>." + "\n";
        combatDialogue.Raise(message);
        nextAttacker.Raise();
    }

    public void CritMiss(GameObject tyranid, GameObject targetMarine, string weaponName)
    {
        dodge.Raise(targetMarine);
        string message = "<color=#00b100>" + tyranid.name + "</color=#00b100><color=#cc00cc> Critical Miss!</color=#cc00cc> with " +
                         weaponName + " against<color=#ff4d4d> " + targetMarine.name + "</color=#ff4d4d>." + "\n";
        combatDialogue.Raise(message);
        nextAttacker.Raise();
    }

    public void CritHit(GameObject tyranid, GameObject targetMarine, int armorPen, int minDmg, int maxDmg, int damageIterations, string weaponName)
    {
        // A critical hit raises damage once before any armor check. If the roll then beats
        // effective armor, it raises damage a second time; otherwise the turn advances after that
        // first damage. Unlike NormalHit, the message carries no attack roll or modifier.
        damageMarines.Raise(targetMarine, damageIterations);
        int armor = targetMarine.GetComponentInChildren<Armor_Marines>().GetArmor();
        int effectiveArmor = Mathf.Clamp(armor - armorPen, 0, armor);
        string message;

        if (Random.Range(minDmg, maxDmg) > effectiveArmor)
        {
            damageMarines.Raise(targetMarine, damageIterations);
            message = "<color=#00b100>" + tyranid.name + " </color=#00b100> <color=#ffae1a>Critical Hit!</color=#ffae1a> with " +
                      weaponName + " against <color=#ff4d4d>" + targetMarine.name + " </color=#ff4d4d>and wounds him!" + "\n";
        }
        else
        {
            message = "<color=#00b100>" + tyranid.name + "</color=#00b100> <color=#ffae1a>Critical Hit!</color=#ffae1a> with " +
                      weaponName + " against <color=#ff4d4d>" + targetMarine.name + "</color=#ff4d4d>, but did not penetrate deeply." + "\n";
            nextAttacker.Raise();
        }

        combatDialogue.Raise(message);
    }

    /// <summary>
    /// Builds the modifier suffix: 0 gives an empty string, 3 gives "(+3)" and -2 gives "(-2)",
    /// each in a yellow color tag; the minus sign comes from the number itself.
    /// </summary>
    private string ModifierMod(int mod)
    {
        if (mod == 0)
        {
            return "";
        }

        if (mod > 0)
        {
            return "<color=yellow>(+" + mod + ")</color=yellow>";
        }

        return "<color=yellow>(" + mod + ")</color=yellow>";
    }

    /// <summary>
    /// Types 1, 4 and 5 use melee stats and 2, 3 and 6 use ranged stats; any other type leaves the
    /// bioform unchanged.
    /// </summary>
    public void SetWeaponStats(GameObject tyranid, int type)
    {
        BioformType bioform = tyranid.GetComponent<BioformType>();
        switch (type)
        {
            case 1:
            case 4:
            case 5:
                bioform.SetWeaponStats("Melee");
                break;
            case 2:
            case 3:
            case 6:
                bioform.SetWeaponStats("Ranged");
                break;
        }
    }
}
