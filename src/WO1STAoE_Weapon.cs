/*
 * Single-target area weapon asset with type "WO1" and a maxAmmo count.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/Combat/Weapons/STAoE/WO1 Weapon")]
public class WO1STAoE_Weapon : STAoE_Weapon
{
    public string weaponType = "WO1";
    public int maxAmmo;
}
