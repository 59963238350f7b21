/*
 * Standalone single-target weapon stats asset with name, class, type, range, damage bounds, ammo,
 * cooldown and sprite; it has no methods and does not extend BaseWeaponSO.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/Combat/STSD Weapon SO")]
public class SingleT_SingleDmgSO : ScriptableObject
{
    public string weaponName;
    public string weaponClass;
    public string weaponType;
    public int range;
    public int armorPen;
    public int minDamage;
    public int maxDamage;
    public int maxAmmo;
    public float cooldown;
    public Sprite sprite;
}
