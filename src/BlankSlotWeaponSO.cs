/*
 * Creatable weapon asset that adds only a free-form weaponType string to the shared stats.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/Combat/Weapons/Blank Slot")]
public class BlankSlotWeaponSO : BaseWeaponSO
{
    public string weaponType;
}
