/*
 * Selects one or two marines from number-key input, ignoring any marine not in unitList; each path
 * clears the selection with the deselect event before selecting through SelectionSO.
 */
using UnityEngine;
using UnityEngine.UI;

public class NumberSelection : MonoBehaviour
{
    [SerializeField] private ListSO unitList;
    [SerializeField] private SelectionSO selection;
    public DeselectAll_GE deselectAll;

    //selects single marine based off number keys
    public void SingleSelect(GameObject marine)
    {
        if(unitList.gameObjectList.Contains(marine))
        {
            // ClickSelect receives the marine together with the profile from its SpawnProfiles
            // child.
            GameObject marineProfile = marine.GetComponentInChildren<SpawnProfiles>().GetProfile();
            deselectAll.Raise();
            selection.ClickSelect(marine, marineProfile);
        }
    }

    //selects 2 marines based off number keys
    public void MultipleSelect(GameObject marine1, GameObject marine2)
    {
        // When both are present, marine1 becomes the click selection and marine2 is added as a
        // shift-click selection.
        if (unitList.gameObjectList.Contains(marine1) && unitList.gameObjectList.Contains(marine2))
        {
            GameObject marine1Profile = marine1.GetComponentInChildren<SpawnProfiles>().GetProfile();
            deselectAll.Raise();
            selection.ClickSelect(marine1, marine1Profile);
            GameObject marine2Profile = marine2.GetComponentInChildren<SpawnProfiles>().GetProfile();
            selection.ShiftClickSelect(marine2, marine2Profile);
        }
        // If only one of the pair is in unitList, that one alone is selected; if neither is,
        // nothing changes. The three conditions exclude each other, so at most one branch runs.
        if (!unitList.gameObjectList.Contains(marine1) && unitList.gameObjectList.Contains(marine2))
        {
            GameObject marine2Profile = marine2.GetComponentInChildren<SpawnProfiles>().GetProfile();
            deselectAll.Raise();
            selection.ClickSelect(marine2, marine2Profile);
        }
        if(unitList.gameObjectList.Contains(marine1) && !unitList.gameObjectList.Contains(marine2))
        {
            GameObject marine1Profile = marine1.GetComponentInChildren<SpawnProfiles>().GetProfile();
            deselectAll.Raise();
            selection.ClickSelect(marine1, marine1Profile);
        }
    }
}
