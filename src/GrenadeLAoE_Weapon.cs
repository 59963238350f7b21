/*
 * Area weapon asset whose type is preset to "Grenade", carrying a maxAmmo count.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/Combat/Weapons/LAoE/Grenade Weapon")]
public class GrenadeLAoE_Weapon : LAoE_Weapon
{
    public string weaponType = "Grenade";
    public int maxAmmo;
}
