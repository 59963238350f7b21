/*
 * Single-target weapon asset with type "WO2" and a maxAmmo count.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/Combat/Weapons/STSD/WO2 Weapon")]
public class WO2STSD_Weapon : STSD_Weapon
{
    public string weaponType = "WO2";
    public int maxAmmo;
}
