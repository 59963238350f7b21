/*
 * Shared weapon stats asset that the area and single-target weapon asset classes extend with their
 * own fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class BaseWeaponSO : ScriptableObject
{
    public string weaponName;
    public int range;
    public int armorPen;
    public int minDmg;
    public int maxDmg;
    public int criticalThreatRange;
    public float cooldown;
    public bool proximityPenalty;
    public Sprite image;
}
