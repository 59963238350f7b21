/*
 * Standalone area weapon stats asset with its own damage roll; it does not extend BaseWeaponSO.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/Combat/ST AoE Weapon SO")]
public class SingleTarget_AoESO : ScriptableObject
{
    public string weaponName;
    public string weaponClass;
    public string weaponType;
    public int range;
    public int armorPen;
    public int minDamage;
    public int maxDamage;
    public int blastRadius;
    public int damageIterations;
    public int maxAmmo;
    public float cooldown;
    public Sprite sprite;

    /// <summary>
    /// Rolls from its arguments rather than the fields, so callers pass the bounds themselves; for
    /// example 1 and 3 gives 1, 2 or 3, each equally likely.
    /// </summary>
    public int WeaponDamageCalc(int minDamage, int maxDamage)
    {
        int weaponDmg = Random.Range(minDamage, maxDamage + 1); // +1 because range is max exclusive

        return weaponDmg;
    }
}
