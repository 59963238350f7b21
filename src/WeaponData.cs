/*
 * Holds one weapon's stats as plain serialized fields, all hidden from the inspector.
 */
using UnityEngine;

[System.Serializable]
public class WeaponData
{
    [HideInInspector]
    public int range;
    [HideInInspector]
    public int armorPen;
    [HideInInspector]
    public int minDmg;
    [HideInInspector]
    public int maxDmg;
    /// <summary>
    /// The blast disk is scaled to twice this value.
    /// </summary>
    [HideInInspector]
    public int blastRadius;
    [HideInInspector]
    public int damageIterations;
    [HideInInspector]
    public int startingAmmo;

    [HideInInspector]
    public int currentAmmo;
    [HideInInspector]
    public int maxAmmo;
    [HideInInspector]
    public int criticalRange;
    [HideInInspector]
    public float cooldown;
    /// <summary>
    /// The blast-radius code compares this value against "Grenade" and "WO2".
    /// </summary>
    [HideInInspector]
    public string weaponType;
    [HideInInspector]
    public string weaponName;
    [HideInInspector]
    public Sprite weaponSprite;
}
