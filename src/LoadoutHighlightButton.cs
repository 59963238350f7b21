using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lights this weapon background's Image when it matches the chosen weapon slot.
/// </summary>
public class LoadoutHighlightButton : MonoBehaviour
{
    string weaponTypeName;

    private void Start()
    {
        NameSetter();
    }

    private void NameSetter()
    {
        //this script is attached to the background for different weapons, this script get the name for the background and sets the corresponding weapon drop down
        string tempName = gameObject.name;

        // An object name not listed here leaves weaponTypeName unset, so no weapon choice lights
        // this background.
        switch (tempName)
        {
            case "meleeBackground":
                weaponTypeName = "Melee";
                break;

            case "rifleBackground":
                weaponTypeName = "Rifle";
                break;

            case "pistolBackground":
                weaponTypeName = "Pistol";
                break;

            case "wo1Background":
                weaponTypeName = "WO1";
                break;

            case "wo2Background":
                weaponTypeName = "WO2";
                break;

            case "wo3Background":
                weaponTypeName = "WO3";
                break;

            case "grenadeBackground":
                weaponTypeName = "Grenade";
                break;
        }
    }

    /// <summary>
    /// Every call hides the background first, so calling it on all backgrounds leaves only the
    /// matches shown. For "Gesen" and "Adalon", choosing WO1 also lights the rifle background.
    /// </summary>
    public void SetHighlight(string marineName, string weaponType)
    {
        //turn off on each iteration
        GetComponent<Image>().enabled = false;

        //the weaponType parameter will set each weapon background true
        //weaponTypeName is just the name gotten from the gameObject.name, which is set within the scene
        if (weaponTypeName == weaponType)
        {
            GetComponent<Image>().enabled = true;
        }
        
        //Gessen loadout has three weapon button for rifle, so when Gessen is selected a different weapon background will appear.
        //adding in Adalon because Adalon had to reopen weapon loadout ui; Adalon was not selectable before due to project timeline
        if (marineName == "Gesen" || marineName == "Adalon")
        {
            if (weaponType == "WO1" && weaponTypeName == "Rifle")
            {
                GetComponent<Image>().enabled = true;
            }
        }
        
        //looks at Gessen, if either WO2 or WO3 are clicked to activate the background
        if (marineName == "Gesen" && weaponTypeName == "Rifle")
        {
            // Only "Gesen" also lights the rifle background for WO2 and WO3.
            if ((weaponType == "WO2" || weaponType == "WO3") )
            {
                GetComponent<Image>().enabled = true;
            }
        }
    }
}
