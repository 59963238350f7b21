/*
 * Single-target rifle weapon asset adding a maxAmmo count to the shared stats.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/Combat/Weapons/STSD/Rifle Weapon")]
public class RifleSTSD_Weapon : STSD_Weapon
{
    public string weaponType = "Rifle";
    public int maxAmmo;
}
