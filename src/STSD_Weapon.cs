/*
 * Base for single-target weapon assets, adding only a class string preset to "STSD".
 */
using UnityEngine;

public class STSD_Weapon : BaseWeaponSO
{
    public string weaponClass = "STSD";
}
