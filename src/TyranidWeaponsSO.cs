/*
 * Data-only asset describing one Tyranid weapon's name, type, damage range, reach, armor
 * penetration, crit range and cooldown.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/Tyranids/Weapons")]
public class TyranidWeaponsSO : ScriptableObject
{
    public string weaponName;
    public string weaponType;
    public int minDamage;
    public int maxDamage;
    public int damage;
    public int range;

    public int armorPen;
    public int critThreatRange;
    public float cooldown;
}
