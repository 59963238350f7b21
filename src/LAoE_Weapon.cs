/*
 * Weapon stats plus blast radius and damage iterations, with its class preset to "LAoE".
 */
using UnityEngine;

public class LAoE_Weapon : BaseWeaponSO
{
    public int damageIterations;
    public int blastRadius;
    public string weaponClass = "LAoE";
}
