/*
 * Single-target weapon asset with type "WO3" and a maxAmmo count.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/Combat/Weapons/STSD/WO3 Weapon")]
public class WO3STSD_Weapon : STSD_Weapon
{
    public string weaponType = "WO3";
    public int maxAmmo;
}
