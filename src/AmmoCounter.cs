/*
 * Shows or hides an ammo count label on a weapon button, based on the shared list of selected
 * units. Start hides the label. TurnMeOn and TurnMeOff each start a coroutine that waits for the
 * end of the frame before reading the list, so the check sees the selection as it stands once that
 * frame's updates have run. When exactly one unit is selected, the name of the label's parent
 * button picks which weapon to ask that unit's Loadout about. The label then shows that weapon's
 * ammo, or stays hidden if the unit lacks the weapon.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class AmmoCounter : MonoBehaviour
{
    /// <summary>
    /// Fetched in Start, which has to run before either coroutine touches the label.
    /// </summary>
    TextMeshProUGUI textMeshPro;

    /// <summary>
    /// Shared selection asset; the count of its gameObjectList decides whether the label is shown.
    /// </summary>
    [SerializeField] ListSO unitsSelected;

    // Start is called before the first frame update
    void Start()
    {
        textMeshPro = GetComponent<TextMeshProUGUI>();
        textMeshPro.enabled = false;
    }

    public void TurnMeOff()
    {
        StartCoroutine(TurnOff());
    }

    IEnumerator TurnOff()
    {
        yield return new WaitForEndOfFrame();

        // Hides the label when zero or several units are selected; with exactly one it is left as
        // it is, since TurnOn handles that case.
        if (unitsSelected.gameObjectList.Count > 1 || unitsSelected.gameObjectList.Count == 0)
        {
            textMeshPro.enabled = false;
        }
    }

    public void TurnMeOn()
    {
        StartCoroutine(TurnOn());
    }

    IEnumerator TurnOn()
    {
        yield return new WaitForEndOfFrame();

        //forces count of 1 on other buttons, since they can't see the event data
        if (unitsSelected.gameObjectList.Count == 1)
        {
            // The Loadout is searched for in the children of the single selected unit.
            Loadout loadout = unitsSelected.gameObjectList[0].GetComponentInChildren<Loadout>();

            int ammoValue = 0;
            bool weaponCheck = false;

            // The case labels must match the names SpawnUIButtons gives the buttons, such as
            // "Rifle Button". A parent with any other name, such as "Melee Button", matches no
            // case, so weaponCheck stays false and the label is hidden.
            switch (transform.parent.gameObject.name)
            {
                case "Rifle Button":
                    weaponCheck = loadout.DoYouHaveThisWeapon("Rifle");
                    if (!weaponCheck)
                    {
                        break;
                    }
                    ammoValue = loadout.RifleAmmo();
                    break;

                case "Pistol Button":
                    weaponCheck = loadout.DoYouHaveThisWeapon("Pistol");
                    if (!weaponCheck)
                    {
                        break;
                    }
                    ammoValue = loadout.PistolAmmo();
                    break;

                case "Weapon Option 1 Button":
                    weaponCheck = loadout.DoYouHaveThisWeapon("WO1");
                    if (!weaponCheck)
                    {
                        break;
                    }
                    ammoValue = loadout.WO1Ammo();
                    break;

                case "Weapon Option 2 Button":
                    weaponCheck = loadout.DoYouHaveThisWeapon("WO2");
                    if (!weaponCheck)
                    {
                        break;
                    }
                    ammoValue = loadout.WO2Ammo();
                    break;

                case "Weapon Option 3 Button":
                    weaponCheck = loadout.DoYouHaveThisWeapon("WO3");
                    if (!weaponCheck)
                    {
                        break;
                    }
                    ammoValue = loadout.WO3Ammo();
                    break;

                case "Grenade Button":
                    weaponCheck = loadout.DoYouHaveThisWeapon("Grenade");
                    if (weaponCheck)
                    {
                        ammoValue = loadout.GrenadeAmmo();
                    }
                    break;

            }

            // Example: under "Pistol Button", a unit that has the pistol gets its PistolAmmo()
            // value as the label text; a unit without it leaves weaponCheck false.
            if (weaponCheck)
            {
                textMeshPro.text = ammoValue.ToString();
                textMeshPro.enabled = true;
            }
            else
            {
                textMeshPro.enabled = false;
            }
        }
    }
}
