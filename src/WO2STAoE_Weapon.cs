/*
 * Single-target area weapon asset with type "WO2" and a maxAmmo count.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/Combat/Weapons/STAoE/WO2 Weapon")]
public class WO2STAoE_Weapon : STAoE_Weapon
{
    public string weaponType = "WO2";
    public int maxAmmo;
}
