/*
 * Keeps one marine's seven weapon slots, the stats of the weapon now in use, and a remaining-ammo
 * counter for each ranged slot. LoadoutAtStart picks the starting slot from the marine's preferred
 * weapon string and fills every counter from its weapon's maximum. After that, swap buttons run
 * UpdateLoadout and attacks run AmmoDepletion. Other code calls AmmoRemaining, GetBaseWeapon and
 * HasProximityPenalty, which all key off the weaponType string held in weaponData. The Melee to
 * Grenade Data methods copy one slot's stats into the weaponData field, and type checks on each
 * slot asset's class decide which ammo counter, blast radius and damage count apply.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Loadout : MonoBehaviour
{
    // Base weapon types
    public BaseWeaponSO melee;
    public BaseWeaponSO rifle;
    public BaseWeaponSO pistol;
    public BaseWeaponSO wo1;
    public BaseWeaponSO wo2;
    public BaseWeaponSO wo3;
    public BaseWeaponSO grenade;
    // Weapon data for all loadout options
    [HideInInspector]
    public WeaponData weaponData = new WeaponData();
    /// <summary>
    /// The marine this loadout serves. AmmoDepletion acts only when it is the attacker, and
    /// UpdateLoadout only when it is in the selected list. Its name also selects the per-marine
    /// button rules.
    /// </summary>
    [SerializeField]
    private GameObject marine;
    /// <summary>
    /// The current selection. UpdateLoadout reads its membership and count only after the attack
    /// wait.
    /// </summary>
    [SerializeField]
    private ListSO unitsSelected;
    [SerializeField]
    private MarineSO marineSO;
    [SerializeField]
    private MarineStates marineStates;
    [SerializeField]
    private GameStatesSO gameStates;
    // Reference to how many ammo remaining for each weapon type
    [SerializeField]
    private int caRifle;
    [SerializeField]
    private int caPistol;
    [SerializeField]
    private int caWO1;
    [SerializeField]
    private int caWO2;
    [SerializeField]
    private int caWO3;
    [SerializeField]
    private int caGrenade;

    //References
    public LoadoutHighlight_GE loadoutHighlightGE;
    public AmmoDepletion_GE ammoDepGE;

    // At the start of the game, check the marine's weapon type
    // and set the loadout and the ammo counts
    public void LoadoutAtStart()
    {
        // preferredWeapon must match one of the seven slot strings exactly. Any other value leaves
        // baseWeapon null, SetLoadout then matches no class, and weaponData keeps whatever it
        // already held.
        string name = marineSO.preferredWeapon;
        BaseWeaponSO baseWeapon = null;

        switch (name)
        {
            case "Melee":
                baseWeapon = melee;
                break;
            case "Rifle":
                baseWeapon = rifle;
                break;
            case "Pistol":
                baseWeapon = pistol;
                break;
            case "WO1":
                baseWeapon = wo1;
                break;
            case "WO2":
                baseWeapon = wo2;
                break;
            case "WO3":
                baseWeapon = wo3;
                break;
            case "Grenade":
                baseWeapon = grenade;
                break;
            default:
                break;
        }

        // SetLoadout chooses by the asset's class, not by this string, so the string only decides
        // which field is inspected.
        SetLoadout(baseWeapon);

        // Every slot is passed in this order. Melee matches no counter and is ignored. If two
        // slots hold assets that set the same counter, the later call wins.
        SetAmmo(melee);
        SetAmmo(rifle);
        SetAmmo(pistol);
        SetAmmo(wo1);
        SetAmmo(wo2);
        SetAmmo(wo3);
        SetAmmo(grenade);
    }

    /// <summary>
    /// Maps the loaded weaponType back to its slot asset. A string outside the seven, such as
    /// "Blank", returns null.
    /// </summary>
    public BaseWeaponSO GetBaseWeapon()
    {
        string name = weaponData.weaponType;
        BaseWeaponSO baseWeapon;

        switch (name)
        {
            case "Melee":
                baseWeapon = melee;
                break;
            case "Rifle":
                baseWeapon = rifle;
                break;
            case "Pistol":
                baseWeapon = pistol;
                break;
            case "WO1":
                baseWeapon = wo1;
                break;
            case "WO2":
                baseWeapon = wo2;
                break;
            case "WO3":
                baseWeapon = wo3;
                break;
            case "Grenade":
                baseWeapon = grenade;
                break;
            default:
                return null;
        }

        return baseWeapon;
    }

    /// <summary>
    /// Reads the proximityPenalty flag from the slot that matches the loaded weaponType. An unknown
    /// type returns false without reading any slot.
    /// </summary>
    public bool HasProximityPenalty()
    {
        string name = weaponData.weaponType;
        bool proximityPenalty;

        switch (name)
        {
            case "Melee":
                proximityPenalty = melee.proximityPenalty;
                break;
            case "Rifle":
                proximityPenalty = rifle.proximityPenalty;
                break;
            case "Pistol":
                proximityPenalty = pistol.proximityPenalty;
                break;
            case "WO1":
                proximityPenalty = wo1.proximityPenalty;
                break;
            case "WO2":
                proximityPenalty = wo2.proximityPenalty;
                break;
            case "WO3":
                proximityPenalty = wo3.proximityPenalty;
                break;
            case "Grenade":
                proximityPenalty = grenade.proximityPenalty;
                break;
            default:
                return false;
        }

        return proximityPenalty;
    }

    // Based on the Loadout Panel's swap weapon button
    // Check what weapon the character is using and then call the weaponData functions
    public void LoadoutUpdate(ButtonClickEventData btnData)
    {
        // Only names are captured here. The coroutine compares them with fixed button and marine
        // names once the marine stops attacking.
        string btnName = btnData.button.name;
        string marineName = marine.name;
        StartCoroutine(UpdateLoadout(btnName, marineName));
    }

    private IEnumerator UpdateLoadout(string btnName, string marineName)
    {
        // Holds the swap until the marine is no longer attacking, so weaponData does not change
        // during an attack. The selection check below runs after this wait, so a marine deselected
        // during its attack swaps nothing.
        yield return new WaitUntil(() => { return !marineStates.GetStateAttacking(); });
        if (unitsSelected.gameObjectList.Contains(marine))
        {
            // Each button has per-marine rules. For some names a button does nothing, and for
            // others it loads a different slot. For example, the rifle button loads WO1 for
            // "Gesen", and loads the pistol for "Cernd" only when more than one unit is selected.
            switch (btnName)
            {
                case "Melee Button":
                    weaponData = MeleeData();
                    break;
                case "Rifle Button":
                    switch (marineName) // Duplicate weapons but different types
                    {
                        case "Anarg":
                            break;
                        case "Cernd":
                            if (unitsSelected.gameObjectList.Count > 1)
                            {
                                weaponData = PistolData();
                            }
                            break;
                        case "Gesen":
                            weaponData = WO1Data();
                            break;
                        default:
                            weaponData = RifleData();
                            break;
                    }
                    break;
                case "Pistol Button":
                    switch (marineName) // Duplicate weapons but different types
                    {
                        case "Anarg":
                            break;
                        case "Tazok":
                            break;
                        default:
                            weaponData = PistolData();
                            break;
                    }
                    break;
                case "Weapon Option 1 Button":
                    switch (marineName) // Duplicate weapons but different types
                    {
                        case "Anarg":
                            break;
                        case "Tazok":
                            break;
                        default:
                            weaponData = WO1Data();
                            break;
                    }
                    break;
                case "Weapon Option 2 Button":
                    switch (marineName) // Duplicate weapons but different types
                    {
                        case "Gesen":
                            weaponData = WO2Data();
                            break;
                        default:
                            break;
                    }
                    break;
                case "Weapon Option 3 Button":
                    switch (marineName) // Duplicate weapons but different types
                    {
                        case "Gesen":
                            weaponData = WO3Data();
                            break;
                        default:
                            break;
                    }
                    break;
                case "Grenade Button":
                    weaponData = GrenadeData();
                    break;
                default:
                    break;
            }
            // Raised even when the button changed nothing; it then carries the weaponType already
            // in force.
            loadoutHighlightGE.Raise(marine.name, weaponData.weaponType);

            // Targets are recomputed at once for the new weapon only during a paused combat.
            if (gameStates.GetPause() && gameStates.GetCombat())
            {
                marine.GetComponentInChildren<FindTargets>().SendFindTargetData();
            }
        }
    }

    public string GetLoadoutType()
    {
        return weaponData.weaponType;
    }

    /// <summary>
    /// Melee returns true before any counter is read. An unrecognised type leaves the count at zero
    /// and returns false. Example: with the pistol loaded and caPistol at 1 this returns true;
    /// after one AmmoDepletion the counter is 0 and it returns false.
    /// </summary>
    public bool AmmoRemaining()
    {
        string name = weaponData.weaponType;
        int ammoCount = 0;

        switch (name)
        {
            case "Melee":
                return true;
            case "Rifle":
                ammoCount = caRifle;
                break;
            case "Pistol":
                ammoCount = caPistol;
                break;
            case "WO1":
                ammoCount = caWO1;
                break;
            case "WO2":
                ammoCount = caWO2;
                break;
            case "WO3":
                ammoCount = caWO3;
                break;
            case "Grenade":
                ammoCount = caGrenade;
                break;
            default:
                break;
        }

        if (ammoCount < 1)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Called for attacks by any unit. Ammo is spent only when this loadout's marine is the
    /// attacker, and it comes from the counter of the loaded weaponType.
    /// </summary>
    public void AmmoDepletion(GameObject attacker)
    {
        if (marine == attacker)
        {
            string name = weaponData.weaponType;

            switch (name)
            {
                case "Melee":
                    break;
                case "Rifle":
                    // For this marine the rifle and WO1 counters move together. Each rifle shot
                    // takes one from both, and both are clamped to the rifle's maximum.
                    if(attacker.name == "Adalon")
                    {
                        caRifle--;
                        caWO1--;
                        caRifle = Mathf.Clamp(caRifle, 0, WeaponDataMaxAmmo(rifle));
                        caWO1 = Mathf.Clamp(caWO1, 0, WeaponDataMaxAmmo(rifle));
                    }
                    else
                    {
                        caRifle--;
                        caRifle = Mathf.Clamp(caRifle, 0, WeaponDataMaxAmmo(rifle));
                    }
                    break;
                case "Pistol":
                    caPistol--;
                    caPistol = Mathf.Clamp(caPistol, 0, WeaponDataMaxAmmo(pistol));
                    break;
                case "WO1":
                    // WO1 attacks by this marine leave every counter unchanged.
                    if (attacker.name == "Cernd")
                    {
                        break;
                    }
                    else if (attacker.name == "Adalon")
                    {
                        // WO1 for this marine costs three from both shared counters. For example,
                        // with 2 left in each, both drop to -1 and the clamp returns them to 0.
                        caRifle -= 3;
                        caWO1 -= 3;
                        caRifle = Mathf.Clamp(caRifle, 0, WeaponDataMaxAmmo(rifle));
                        caWO1 = Mathf.Clamp(caWO1, 0, WeaponDataMaxAmmo(rifle));
                    }
                    else
                    {
                        caWO1--;
                        caWO1 = Mathf.Clamp(caWO1, 0, WeaponDataMaxAmmo(wo1));
                    }
                    break;
                case "WO2":
                    caWO2--;
                    caWO2 = Mathf.Clamp(caWO2, 0, WeaponDataMaxAmmo(wo2));
                    break;
                case "WO3":
                    caWO3--;
                    caWO3 = Mathf.Clamp(caWO3, 0, WeaponDataMaxAmmo(wo3));
                    break;
                case "Grenade":
                    caGrenade--;
                    caGrenade = Mathf.Clamp(caGrenade, 0, WeaponDataMaxAmmo(grenade));
                    break;
                default:
                    break;
            }
        }  
    }

    /// <summary>
    /// Chooses by the asset's runtime class: both WO1 classes load WO1Data, and both WO2 classes
    /// load WO2Data. Null or any other class leaves weaponData unchanged.
    /// </summary>
    private void SetLoadout(BaseWeaponSO baseWeapon)
    {
        if (baseWeapon is MeleeSTSD_Weapon) { weaponData = MeleeData(); }
        else if (baseWeapon is RifleSTSD_Weapon) { weaponData = RifleData(); }
        else if (baseWeapon is PistolSTSD_Weapon) { weaponData = PistolData(); }
        else if (baseWeapon is WO1STSDWeapon) { weaponData = WO1Data(); }
        else if (baseWeapon is WO1STAoE_Weapon) { weaponData = WO1Data(); }
        else if (baseWeapon is WO2STSD_Weapon) { weaponData = WO2Data(); }
        else if (baseWeapon is WO2STAoE_Weapon) { weaponData = WO2Data(); }
        else if (baseWeapon is WO3STSD_Weapon) { weaponData = WO3Data(); }
        else if (baseWeapon is GrenadeLAoE_Weapon) { weaponData = GrenadeData(); }
    }

    /// <summary>
    /// Resets one counter to the asset's maxAmmo. A MeleeSTSD_Weapon or null matches no case, so no
    /// counter changes.
    /// </summary>
    private void SetAmmo(BaseWeaponSO baseWeapon)
    {
        if (baseWeapon is RifleSTSD_Weapon r) { caRifle = r.maxAmmo; }
        else if (baseWeapon is PistolSTSD_Weapon p) { caPistol = p.maxAmmo; }
        else if (baseWeapon is WO1STSDWeapon w1) { caWO1 = w1.maxAmmo; }
        else if (baseWeapon is WO1STAoE_Weapon wo1) { caWO1 = wo1.maxAmmo; }
        else if (baseWeapon is WO2STSD_Weapon w2) { caWO2 = w2.maxAmmo; }
        else if (baseWeapon is WO2STAoE_Weapon wo2) { caWO2 = wo2.maxAmmo; }
        else if (baseWeapon is WO3STSD_Weapon w3) { caWO3 = w3.maxAmmo; }
        else if (baseWeapon is GrenadeLAoE_Weapon gg) { caGrenade = gg.maxAmmo; }
    }

    /// <summary>
    /// Overwrites the fields of the weaponData field from the melee slot and returns the field's
    /// value, so UpdateLoadout assigning the result back to weaponData adds nothing further. The
    /// other Data methods do the same for their own slots.
    /// </summary>
    public WeaponData MeleeData()
    {
        weaponData.weaponName = melee.weaponName;
        weaponData.range = melee.range;
        weaponData.armorPen = melee.armorPen;
        weaponData.minDmg = melee.minDmg;
        weaponData.maxDmg = melee.maxDmg;
        weaponData.cooldown = melee.cooldown;
        weaponData.weaponSprite = melee.image;
        weaponData.criticalRange = melee.criticalThreatRange;

        // Type, blast radius and damage iterations are not on every weapon class, so they come
        // from the type-checking helpers. Classes without them give "Blank" or 0.
        weaponData.weaponType = WeaponDataWeaponType(melee);
        weaponData.blastRadius = WeaponDataBlastRadius(melee);
        weaponData.damageIterations = WeaponDataDamageIterations(melee);

        return weaponData;
    }

    public WeaponData RifleData()
    {
        weaponData.weaponName = rifle.weaponName;
        weaponData.range = rifle.range;
        weaponData.armorPen = rifle.armorPen;
        weaponData.minDmg = rifle.minDmg;
        weaponData.maxDmg = rifle.maxDmg;
        weaponData.cooldown = rifle.cooldown;
        weaponData.weaponSprite = rifle.image;
        weaponData.criticalRange = rifle.criticalThreatRange;

        weaponData.weaponType = WeaponDataWeaponType(rifle);
        weaponData.blastRadius = WeaponDataBlastRadius(rifle);
        weaponData.damageIterations = WeaponDataDamageIterations(rifle);

        return weaponData;
    }

    public WeaponData PistolData()
    {
        weaponData.weaponName = pistol.weaponName;
        weaponData.range = pistol.range;
        weaponData.armorPen = pistol.armorPen;
        weaponData.minDmg = pistol.minDmg;
        weaponData.maxDmg = pistol.maxDmg;
        weaponData.cooldown = pistol.cooldown;
        weaponData.weaponSprite = pistol.image;
        weaponData.criticalRange = pistol.criticalThreatRange;

        weaponData.weaponType = WeaponDataWeaponType(pistol);
        weaponData.blastRadius = WeaponDataBlastRadius(pistol);
        weaponData.damageIterations = WeaponDataDamageIterations(pistol);

        return weaponData;
    }

    public WeaponData WO1Data()
    {
        weaponData.weaponName = wo1.weaponName;
        weaponData.range = wo1.range;
        weaponData.armorPen = wo1.armorPen;
        weaponData.minDmg = wo1.minDmg;
        weaponData.maxDmg = wo1.maxDmg;
        weaponData.cooldown = wo1.cooldown;
        weaponData.weaponSprite = wo1.image;
        weaponData.criticalRange = wo1.criticalThreatRange;

        weaponData.weaponType = WeaponDataWeaponType(wo1);
        weaponData.blastRadius = WeaponDataBlastRadius(wo1);
        weaponData.damageIterations = WeaponDataDamageIterations(wo1);

        return weaponData;
    }

    public WeaponData WO2Data()
    {
        weaponData.weaponName = wo2.weaponName;
        weaponData.range = wo2.range;
        weaponData.armorPen = wo2.armorPen;
        weaponData.minDmg = wo2.minDmg;
        weaponData.maxDmg = wo2.maxDmg;
        weaponData.cooldown = wo2.cooldown;
        weaponData.weaponSprite = wo2.image;
        weaponData.criticalRange = wo2.criticalThreatRange;

        weaponData.weaponType = WeaponDataWeaponType(wo2);
        weaponData.blastRadius = WeaponDataBlastRadius(wo2);
        weaponData.damageIterations = WeaponDataDamageIterations(wo2);

        return weaponData;
    }

    public WeaponData WO3Data()
    {
        weaponData.weaponName = wo3.weaponName;
        weaponData.range = wo3.range;
        weaponData.armorPen = wo3.armorPen;
        weaponData.minDmg = wo3.minDmg;
        weaponData.maxDmg = wo3.maxDmg;
        weaponData.cooldown = wo3.cooldown;
        weaponData.weaponSprite = wo3.image;
        weaponData.criticalRange = wo3.criticalThreatRange;

        weaponData.weaponType = WeaponDataWeaponType(wo3);
        weaponData.blastRadius = WeaponDataBlastRadius(wo3);
        weaponData.damageIterations = WeaponDataDamageIterations(wo3);

        return weaponData;
    }

    public WeaponData GrenadeData()
    {
        weaponData.weaponName = grenade.weaponName;
        weaponData.range = grenade.range;
        weaponData.armorPen = grenade.armorPen;
        weaponData.minDmg = grenade.minDmg;
        weaponData.maxDmg = grenade.maxDmg;
        weaponData.cooldown = grenade.cooldown;
        weaponData.weaponSprite = grenade.image;
        weaponData.criticalRange = grenade.criticalThreatRange;

        weaponData.weaponType = WeaponDataWeaponType(grenade);
        weaponData.blastRadius = WeaponDataBlastRadius(grenade);
        weaponData.damageIterations = WeaponDataDamageIterations(grenade);

        return weaponData;
    }

    /// <summary>
    /// Returns "Blank" for null or any class not listed here, and DoYouHaveThisWeapon relies on
    /// that marker.
    /// </summary>
    private string WeaponDataWeaponType(BaseWeaponSO baseWeapon)
    {
        if (baseWeapon is MeleeSTSD_Weapon m) { return m.weaponType; }
        else if (baseWeapon is RifleSTSD_Weapon r) { return r.weaponType; }
        else if (baseWeapon is PistolSTSD_Weapon p) { return p.weaponType; }
        else if (baseWeapon is WO1STSDWeapon w1) { return w1.weaponType; }
        else if (baseWeapon is WO1STAoE_Weapon wo1) { return wo1.weaponType; }
        else if (baseWeapon is WO2STSD_Weapon w2) { return w2.weaponType; }
        else if (baseWeapon is WO2STAoE_Weapon wo2) { return wo2.weaponType; }
        else if (baseWeapon is WO3STSD_Weapon w3) { return w3.weaponType; }
        else if (baseWeapon is GrenadeLAoE_Weapon gg) { return gg.weaponType; }

        return "Blank";
    }

    /// <summary>
    /// Only the three area-of-effect classes carry a blast radius; every other class, and null,
    /// gives 0.
    /// </summary>
    private int WeaponDataBlastRadius(BaseWeaponSO baseWeapon)
    {
        if (baseWeapon is WO1STAoE_Weapon wo1) { return wo1.blastRadius; }
        else if (baseWeapon is WO2STAoE_Weapon wo2) { return wo2.blastRadius; }
        else if (baseWeapon is GrenadeLAoE_Weapon gg) { return gg.blastRadius; }

        return 0;
    }

    /// <summary>
    /// Follows the same rule as the blast radius: only the three area-of-effect classes give a
    /// non-zero value.
    /// </summary>
    private int WeaponDataDamageIterations(BaseWeaponSO baseWeapon)
    {
        if (baseWeapon is WO1STAoE_Weapon wo1) { return wo1.damageIterations; }
        else if (baseWeapon is WO2STAoE_Weapon wo2) { return wo2.damageIterations; }
        else if (baseWeapon is GrenadeLAoE_Weapon gg) { return gg.damageIterations; }

        return 0;
    }

    /// <summary>
    /// Sets the upper bound for the clamps in AmmoDepletion. A class with no maxAmmo gives 0, which
    /// clamps a counter to zero.
    /// </summary>
    private int WeaponDataMaxAmmo(BaseWeaponSO baseWeapon)
    {
        if (baseWeapon is RifleSTSD_Weapon r) { return r.maxAmmo; }
        else if (baseWeapon is PistolSTSD_Weapon p) { return p.maxAmmo; }
        else if (baseWeapon is WO1STSDWeapon w1) { return w1.maxAmmo; }
        else if (baseWeapon is WO1STAoE_Weapon wo1) { return wo1.maxAmmo; }
        else if (baseWeapon is WO2STSD_Weapon w2) { return w2.maxAmmo; }
        else if (baseWeapon is WO2STAoE_Weapon wo2) { return wo2.maxAmmo; }
        else if (baseWeapon is WO3STSD_Weapon w3) { return w3.maxAmmo; }
        else if (baseWeapon is GrenadeLAoE_Weapon gg) { return gg.maxAmmo; }

        return 0;
    }

    /// <summary>
    /// Counter getters. Melee has no counter, so it has no getter.
    /// </summary>
    public int RifleAmmo() { return caRifle; }
    public int PistolAmmo() { return caPistol; }
    public int WO1Ammo() { return caWO1; }
    public int WO2Ammo() { return caWO2; }
    public int WO3Ammo() { return caWO3; }
    public int GrenadeAmmo() { return caGrenade; }

    /// <summary>
    /// Tells whether a slot holds a recognised weapon class by mapping the slot string to its asset
    /// and testing for "Blank". For example, a null grenade slot gives "Blank" and returns false. A
    /// string outside the seven leaves loadoutType as a single space, which is not "Blank", so it
    /// returns true.
    /// </summary>
    public bool DoYouHaveThisWeapon(string weaponType)
    {
        string loadoutType = " ";
        switch (weaponType)
        {
            case "Melee":
                loadoutType = WeaponDataWeaponType(melee);
                break;
            case "Rifle":
                loadoutType = WeaponDataWeaponType(rifle);
                break;
            case "Pistol":
                loadoutType = WeaponDataWeaponType(pistol);
                break;
            case "WO1":
                loadoutType = WeaponDataWeaponType(wo1);
                break;
            case "WO2":
                loadoutType = WeaponDataWeaponType(wo2);
                break;
            case "WO3":
                loadoutType = WeaponDataWeaponType(wo3);
                break;
            case "Grenade":
                loadoutType = WeaponDataWeaponType(grenade);
                break;
            default:
                break;
        }

        if(loadoutType == "Blank")
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Replaces the WO1 counter with the heals remaining on the marine's Narthecium component.
    /// WO1Ammo and AmmoRemaining then report that heal count.
    /// </summary>
    public void HealingUsed()
    {
        Narthecium narthecium = marine.GetComponent<Narthecium>();
        caWO1 = narthecium.GetHealsRemaining();
    }

    /// <summary>
    /// Returns the display name of the slot for the given slot string, or a fixed fallback text for
    /// any other string.
    /// </summary>
    public string ContextualTooltip(string weaponType)
    {
        switch (weaponType)
        {
            case "Melee":
                return melee.weaponName;
            case "Rifle":
                return rifle.weaponName;
            case "Pistol":
                return pistol.weaponName;
            case "WO1":
                return wo1.weaponName;
            case "WO2":
                return wo2.weaponName;
            case "WO3":
                return wo3.weaponName;
            case "Grenade":
                return grenade.weaponName;
            default:
                return "No data available";
        }
    }
}
