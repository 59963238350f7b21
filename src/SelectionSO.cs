/*
 * Turns left clicks and drag selections into selection events. It checks the clicked object
 * against the shared unit and selected lists, then raises select, deselect or deselect-all events,
 * followed by a single-marine or multiple-marine UI event. The UI event is chosen from the
 * selected list's count after those raises, so listeners are expected to have updated that list by
 * then. A plain click replaces the selection, a left-shift click toggles one marine, and a drag
 * adds marines that are not yet selected.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/Selection/Selection SO")]
public class SelectionSO : ScriptableObject
{
    [SerializeField] ListSO unitList;
    [SerializeField] ListSO unitsSelected;
    [SerializeField] GameStatesSO gameStates;

    /// <summary>
    /// One instance is reused and overwritten before each raise, so a listener that keeps it will
    /// see later values.
    /// </summary>
    private SelectedEventData selectedEventData;

    /// <summary>
    /// Holds the listener from the latest UnitLeftClick or DragSelect. When ClickSelect or
    /// ShiftClickSelect is called directly, it uses whatever value was stored last.
    /// </summary>
    private GameObject listener;

    void OnEnable()
    {
        selectedEventData = new SelectedEventData();
    }

    public SelectedMarine_GE selectedMarine;
    public DeselectMarine_GE deselectMarine;
    public DeselectAll_GE deselectAll;
    public SingleMarineUI_GE singleUI;
    public MultipleMarineUI_GE multipleUI;

    public void UnitLeftClick(LeftClickEventData leftClick)
    {
        GameObject clicked = leftClick.clicked;
        GameObject clickedProfile = leftClick.clickedProfile;
        listener = leftClick.listener;
        // Acts only for the clicked object's own listener, and only for marines in unitList.
        if (clicked.name == listener.name && unitList.gameObjectList.Contains(clicked))
        {
            if(Input.GetKey(KeyCode.LeftShift))
            {
                ShiftClickSelect(clicked, clickedProfile);
            }
            else
            {
                ClickSelect(clicked, clickedProfile);
            }
        }
    }

    public void ClickSelect(GameObject unitToAdd, GameObject profile)
    {
        // Clears the current selection first, so a plain click leaves exactly the clicked marine
        // selected.
        deselectAll.Raise();

        selectedEventData.selected = unitToAdd;
        selectedEventData.selectedProfile = profile;
        selectedEventData.listener = listener;
        selectedMarine.Raise(selectedEventData);
        singleUI.Raise(unitToAdd);
    }

    public void ShiftClickSelect(GameObject unitToAdd, GameObject profile)
    {
        // With nothing selected, a shift-click clears and then selects the clicked marine.
        if(unitsSelected.gameObjectList.Count == 0)
        {
            deselectAll.Raise();
        }
        // Toggles the marine: it is selected when absent and deselected when already in the list.
        if(!unitsSelected.gameObjectList.Contains(unitToAdd))
        {
            selectedEventData.selected = unitToAdd;
            selectedEventData.selectedProfile = profile;
            selectedEventData.listener = listener;
            selectedMarine.Raise(selectedEventData);
        }
        else
        {
            deselectMarine.Raise(unitToAdd);
        }

        // Example: with one marine selected, shift-clicking a second gives a count of 2, so the
        // multiple UI is raised. Shift-clicking the only selected marine gives a count of 0, which
        // also takes the multiple-UI branch.
        if(unitsSelected.gameObjectList.Count == 1)
        {
            GameObject soleSelectedMarine = unitsSelected.gameObjectList[0];
            singleUI.Raise(soleSelectedMarine);
        }
        else
        {
            multipleUI.Raise();
        }

    }

    public void DragSelect(DragSelectEventData dragSelectEventData)
    {
        GameObject marine = dragSelectEventData.selected;
        listener = dragSelectEventData.listener;

        // Skips marines that are already selected, so dragging over them again does not add them
        // twice.
        if (marine.name == listener.name && unitList.gameObjectList.Contains(marine) && !unitsSelected.gameObjectList.Contains(marine))
        {
            selectedEventData.selected = marine;
            selectedEventData.listener = listener;
            // A drag event carries no profile, so it is taken from the marine's SpawnProfiles
            // child.
            GameObject profile = marine.GetComponentInChildren<SpawnProfiles>().GetProfile();
            selectedEventData.selectedProfile = profile;
            selectedMarine.Raise(selectedEventData);
            if(gameStates.GetPause())
            {
                if(unitsSelected.gameObjectList.Count == 1)
                {
                    GameObject soleSelectedMarine = unitsSelected.gameObjectList[0];
                    singleUI.Raise(soleSelectedMarine);
                }
                else
                {
                    multipleUI.Raise();
                }
                
            }
            else
            {
                if (unitsSelected.gameObjectList.Count == 1)
                {
                    GameObject soleSelectedMarine = unitsSelected.gameObjectList[0];
                    singleUI.Raise(soleSelectedMarine);
                }
                else
                {
                    multipleUI.Raise();
                }
            }
        }
    }


}
