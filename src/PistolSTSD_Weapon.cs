/*
 * Single-target pistol weapon asset adding a maxAmmo count to the shared stats.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/Combat/Weapons/STSD/Pistol Weapon")]
public class PistolSTSD_Weapon : STSD_Weapon
{
    public string weaponType = "Pistol";
    public int maxAmmo;
}
