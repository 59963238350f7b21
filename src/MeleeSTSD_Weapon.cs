/*
 * Single-target weapon asset whose type string is preset to "Melee".
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/Combat/Weapons/STSD/Melee Weapon")]
public class MeleeSTSD_Weapon : STSD_Weapon
{
    public string weaponType = "Melee";
}
