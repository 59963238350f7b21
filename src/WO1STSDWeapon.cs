/*
 * Single-target weapon asset with type "WO1" and a maxAmmo count.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/Combat/Weapons/STSD/WO1 Weapon")]
public class WO1STSDWeapon : STSD_Weapon
{
    public string weaponType = "WO1";
    public int maxAmmo;
}
