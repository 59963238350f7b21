/*
 * Serves one tyranid's combat stats from two places. Armor, type, hit thresholds, health and name
 * are read live from the BioformsSO asset. Weapon values are copied into fields by SetWeaponStats
 * from either the ranged or the melee TyranidWeaponsSO, so the weapon getters reflect only the
 * last call. Until the first call, range, damage, armor pen, crit range and cooldown return zero.
 */
using UnityEngine;

public class BioformType : MonoBehaviour
{
    [SerializeField] BioformsSO bioform;
    [SerializeField] TyranidWeaponsSO meleeWeapon;
    [SerializeField] TyranidWeaponsSO rangedWeapon;
    /// <summary>
    /// These are serialized, so the inspector shows the weapon last copied in; each SetWeaponStats
    /// call overwrites both.
    /// </summary>
    [SerializeField] string weaponType;
    [SerializeField] string weaponName;
    int range;
    int minDamage;
    int maxDamage;
    int armorPen;
    int damage;
    int critRange;
    float cooldown;

    public void SetWeaponStats(string weapon)  // initialize the weapon's stats
    {
        // Only the exact string "Ranged" picks the ranged asset. Any other value, including
        // "Melee", null or a misspelling, copies the melee asset.
        if (weapon == "Ranged")
        {
            weaponName = rangedWeapon.weaponName;
            weaponType = rangedWeapon.weaponType;
            range = rangedWeapon.range;
            cooldown = rangedWeapon.cooldown;
            minDamage = rangedWeapon.minDamage;
            maxDamage = rangedWeapon.maxDamage;
            armorPen = rangedWeapon.armorPen;
            damage = rangedWeapon.damage;
            critRange = rangedWeapon.critThreatRange;
        }
        else
        {
            weaponName = meleeWeapon.weaponName;
            weaponType = meleeWeapon.weaponType;
            range = meleeWeapon.range;
            cooldown = meleeWeapon.cooldown;
            minDamage = meleeWeapon.minDamage;
            maxDamage = meleeWeapon.maxDamage;
            armorPen = meleeWeapon.armorPen;
            damage = meleeWeapon.damage;
            critRange = meleeWeapon.critThreatRange;
        }
    }

    public int GetArmor()
    {
        return bioform.armor;
    }

    public int GetAttackRange()
    {
        return range;
    }

    public int GetBioformType()
    {
        return bioform.type;
    }

    public float GetCooldown()
    {
        return cooldown;
    }

    /// <summary>
    /// Hit thresholds come from the bioform, not the weapon, so switching weapons leaves them
    /// unchanged.
    /// </summary>
    public int GetMinHitInstinct()
    {
        return bioform.hitsOnNormal;
    }

    public int GetMinHitSynapse()
    {
        return bioform.hitsOnSynapse;
    }

    public int GetMinDamage()
    {
        return minDamage;
    }

    public int GetMaxDamage()
    {
        return maxDamage;
    }

    public int GetArmorPen()
    {
        return armorPen;
    }

    public int GetDamageIterations()
    {
        return damage;
    }

    public int GetHealth()
    {
        return bioform.health;
    }

    public string GetBioformName()
    {
        return bioform.bioformName;
    }

    public string GetWeaponType()
    {
        return weaponType;
    }

    public string GetWeaponName()
    {
        return weaponName;
    }

    public int GetCritThreatRange()
    {
        return critRange;
    }
}
