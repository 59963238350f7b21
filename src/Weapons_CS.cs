/*
 * Fills the weapon rows of the character sheet from the marine's Loadout. Each child of this
 * object is one row. The row's GameObject name picks the loadout weapon it shows, and unknown
 * names get the blank sprite and empty texts. Each row carries its name text itself, and its first
 * four children must be the image, cooldown text, damage/AP text and crit text, in that order.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Weapons_CS : MonoBehaviour
{
    [SerializeField]
    private Sprite blankSprite;

    public void UpdateWeapons(GameObject marine)
    {
        Transform parentTransform = transform;

        for (int i = 0; i < parentTransform.childCount; i++)
        {
            Transform child = parentTransform.GetChild(i);

            GameObject weaponObj = child.gameObject;

            // Each row looks up the Loadout again inside UpdateWeaponRow.
            UpdateWeaponRow(marine, weaponObj);
        }

    }

    private void UpdateWeaponRow(GameObject marine, GameObject weaponObj)
    {
        TextMeshProUGUI weaponName = weaponObj.GetComponent<TextMeshProUGUI>();
        // Depends on the row's child order; fewer than four children makes GetChild throw.
        Image weaponImage = weaponObj.transform.GetChild(0).gameObject.GetComponent<Image>();
        TextMeshProUGUI cooldown = weaponObj.transform.GetChild(1).gameObject.GetComponent<TextMeshProUGUI>();
        TextMeshProUGUI dmgAP = weaponObj.transform.GetChild(2).gameObject.GetComponent<TextMeshProUGUI>();
        TextMeshProUGUI crit = weaponObj.transform.GetChild(3).gameObject.GetComponent<TextMeshProUGUI>();
        // GetComponentInChildren also checks the marine object itself.
        Loadout tempLoadout = marine.GetComponentInChildren<Loadout>();
        int minDmg, maxDmg, armorPen, criticalRange;
        float weaponCooldown;
            

        switch (weaponObj.name)
        {
            case "Melee":
                weaponImage.sprite = tempLoadout.melee.image;
                weaponName.text = NameText(weaponObj, tempLoadout.melee.weaponName);
                minDmg = tempLoadout.melee.minDmg;
                maxDmg = tempLoadout.melee.maxDmg;
                armorPen = tempLoadout.melee.armorPen;
                // Rounds to one decimal: a cooldown of 2.37 becomes 23.7, rounds to 24, and is
                // shown as 2.4.
                weaponCooldown = Mathf.Round(tempLoadout.melee.cooldown * 10f) / 10f;
                criticalRange = tempLoadout.melee.criticalThreatRange;
                break;

            case "Rifle":
                weaponImage.sprite = tempLoadout.rifle.image;
                weaponName.text = NameText(weaponObj, tempLoadout.rifle.weaponName);
                minDmg = tempLoadout.rifle.minDmg;
                maxDmg = tempLoadout.rifle.maxDmg;
                armorPen = tempLoadout.rifle.armorPen;
                weaponCooldown = Mathf.Round(tempLoadout.rifle.cooldown * 10f) / 10f;
                criticalRange = tempLoadout.rifle.criticalThreatRange;
                break;

            case "Pistol":
                weaponImage.sprite = tempLoadout.pistol.image;
                weaponName.text = NameText(weaponObj, tempLoadout.pistol.weaponName);
                minDmg = tempLoadout.pistol.minDmg;
                maxDmg = tempLoadout.pistol.maxDmg;
                armorPen = tempLoadout.pistol.armorPen;
                weaponCooldown = Mathf.Round(tempLoadout.pistol.cooldown * 10f) / 10f;
                criticalRange = tempLoadout.pistol.criticalThreatRange;
                break;

            case "Weapon Option 1":
                weaponImage.sprite = tempLoadout.wo1.image;
                weaponName.text = NameText(weaponObj, tempLoadout.wo1.weaponName);
                minDmg = tempLoadout.wo1.minDmg;
                maxDmg = tempLoadout.wo1.maxDmg;
                armorPen = tempLoadout.wo1.armorPen;
                weaponCooldown = Mathf.Round(tempLoadout.wo1.cooldown * 10f) / 10f;
                criticalRange = tempLoadout.wo1.criticalThreatRange;
                break;

            case "Weapon Option 2":
                weaponImage.sprite = tempLoadout.wo2.image;
                weaponName.text = NameText(weaponObj, tempLoadout.wo2.weaponName);
                minDmg = tempLoadout.wo2.minDmg;
                maxDmg = tempLoadout.wo2.maxDmg;
                armorPen = tempLoadout.wo2.armorPen;
                weaponCooldown = Mathf.Round(tempLoadout.wo2.cooldown * 10f) / 10f;
                criticalRange = tempLoadout.wo2.criticalThreatRange;
                break;

            case "Weapon Option 3":
                weaponImage.sprite = tempLoadout.wo3.image;
                weaponName.text = NameText(weaponObj, tempLoadout.wo3.weaponName);
                minDmg = tempLoadout.wo3.minDmg;
                maxDmg = tempLoadout.wo3.maxDmg;
                armorPen = tempLoadout.wo3.armorPen;
                weaponCooldown = Mathf.Round(tempLoadout.wo3.cooldown * 10f) / 10f;
                criticalRange = tempLoadout.wo3.criticalThreatRange;
                break;

            case "Grenade":
                weaponImage.sprite = tempLoadout.grenade.image;
                weaponName.text = NameText(weaponObj, tempLoadout.grenade.weaponName);
                minDmg = tempLoadout.grenade.minDmg;
                maxDmg = tempLoadout.grenade.maxDmg;
                armorPen = tempLoadout.grenade.armorPen;
                weaponCooldown = Mathf.Round(tempLoadout.grenade.cooldown * 10f) / 10f;
                criticalRange = tempLoadout.grenade.criticalThreatRange;
                break;

            default:
                weaponImage.sprite = blankSprite;
                // The zero values make the damage, crit and cooldown helpers all return empty
                // text.
                weaponName.text = "";
                minDmg = 0;
                maxDmg = 0;
                armorPen = 0;
                weaponCooldown = 0;
                criticalRange = 0;
                break;
        }

        dmgAP.text = DMGAPText(minDmg, maxDmg, armorPen);
        crit.text = CritText(criticalRange);
        cooldown.text = CooldownText(weaponCooldown);

    }

    /// <summary>
    /// 0 hides the text and 20 shows "Crit 20"; any other value, such as 18, gives "Crit 18-20".
    /// </summary>
    private string CritText(int critRange)
    {
        switch (critRange)
        {
            case 0:
                return "";

            case 20:
                return "Crit 20";

            default:
                return "Crit " + critRange.ToString() + "-20";
        }
    }

    /// <summary>
    /// A minimum damage of zero hides the whole line whatever the max and AP are. Otherwise 2, 6, 1
    /// gives "DMG 2-6" over " AP 1" on two lines.
    /// </summary>
    private string DMGAPText(int minDmg, int maxDmg, int armorPen)
    {
        if(minDmg == 0)
        {
            return "";
        }

        return "DMG " + minDmg.ToString() + "-" + maxDmg.ToString() + "\n AP " + armorPen.ToString();
    }

    /// <summary>
    /// A weapon named "None" falls back to the row's own name, such as "Pistol".
    /// </summary>
    private string NameText(GameObject weaponObj, string weaponName)
    {
        if(weaponName == "None")
        {
            return weaponObj.name;
        }

        else
        {
            return weaponName;
        }
    }

    /// <summary>
    /// A cooldown of 0 shows nothing; 1.5 shows "Cooldown 1.5s".
    /// </summary>
    private string CooldownText(float cooldown)
    {
        if(cooldown == 0)
        {
            return "";
        }
        else
        {
            return "Cooldown " + cooldown.ToString() + "s";
        }
    }
}
