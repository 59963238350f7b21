/*
 * Weapon stats plus blast radius and damage iterations, with its class preset to "STAoE".
 */
using UnityEngine;

public class STAoE_Weapon : BaseWeaponSO
{
    public int damageIterations;
    public int blastRadius;
    public string weaponClass = "STAoE";
}
