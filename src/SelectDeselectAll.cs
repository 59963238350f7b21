/*
 * Adds every marine in unitList to unitsSelected, skipping those already selected. Deselect
 * removes only the ones that are present.
 */
using UnityEngine;

public class SelectDeselectAll : MonoBehaviour
{
    [SerializeField] private ListSO unitList;
    [SerializeField] private ListSO unitsSelected;
    [SerializeField] private AudioManagerRandSO audioSO;

    public void SelectAll()
    {
        foreach (GameObject marine in unitList.gameObjectList)
        {
            if (!unitsSelected.gameObjectList.Contains(marine))
            {
                unitsSelected.AddToList(marine);
                // The acknowledgement sound plays only when the marine named "Cernd" is newly
                // added; if he was already selected, it stays silent.
                if (marine.name == "Cernd")
                {
                    audioSO.AckSelectAll();
                }
            }
        }
    }

    public void DeselectAll()
    {
        foreach (GameObject marine in unitList.gameObjectList)
        {
            if (unitsSelected.gameObjectList.Contains(marine))
            {
                unitsSelected.RemoveFromList(marine);
            }
        }
    }
}
