/*
 * Per-marine stat asset holding health, armor, combat modifiers, wound counters, portraits, walk
 * sound and UI slot. The methods ending in AtStart restore level-start values. Because the values
 * live on the asset, changes made during play stay on it until one of those resets runs.
 */
using UnityEngine;

[CreateAssetMenuAttribute(menuName = "Scriptable Objects/New Marine")]
public class MarineSO : ScriptableObject
{
    public int health = 0;
    public int armor = 0;
    public int initiative = 0;
    public int initiativeMod = 0; // Used to calculate combat order of battle
    public int toHitMod;
    public int dmgMod;
    public Sprite portrait;
    public Sprite characterSheetPortrait;
    /// <summary>
    /// Starts at 0, outside the 1 to 5 range that SetSlotNum enforces, until it is set.
    /// </summary>
    public int slotNumber = 0;
    public string walkSound;
    public string epitaph;
    public string preferredWeapon;

    public int headWound = 0;
    public int armWound = 0;
    public int legWound = 0;
    public int chestWound = 0;

    public float startingSpeed;

    public int GetHealth()
    {
        return health;
    }

    /// <summary>
    /// No bounds are checked, so health can go below 0 or above the 12 that ResetHealthAtStart
    /// sets.
    /// </summary>
    public void LoseHealth()
    {
        health--;
    }

    public void GainHealth()
    {
        health++;
    }

    public void SetHealth(int newHealth)
    {
        health = newHealth;
    }

    public void ResetHealthAtStart()
    {
        health = 12;
    }

    public void ResetWoundsAtStart()
    {
        headWound = 0;
        armWound = 0;
        legWound = 0;
        chestWound = 0;
    }

    public void ResetModsAtStart()
    {
        toHitMod = 0;
        dmgMod = 0;
        initiativeMod = 0;
    }

    public void ResetBlackRage(GameObject marine) // Reset Anarg's black rage cooldown at the beginning of each level
    {
        // Matches the GameObject's name exactly; every other marine is left alone.
        if (marine.name == "Anarg")
        {
            // Sets cooldown to 2 on the loadout's melee weapon; throws if the marine has no
            // Loadout on itself or its children.
            marine.GetComponentInChildren<Loadout>().melee.cooldown = 2f;
        }
    }

    public int GetSlotNum()
    {
        return slotNumber;
    }

    /// <summary>
    /// Clamped to 1 to 5, so 0 becomes 1 and 7 becomes 5.
    /// </summary>
    public void SetSlotNum(int newSlotNum)
    {
        slotNumber = newSlotNum;
        slotNumber = Mathf.Clamp(slotNumber, 1, 5);
    }

    public Sprite GetSprite()
    {
        return portrait;
    }

    public Sprite GetCharacterSheetSprite()
    {
        return characterSheetPortrait;
    }

    public string WalkSound()
    {
        return walkSound;
    }
}
