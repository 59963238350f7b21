/*
 * Applies the effects of a selection event: it adds the marine to the shared selected list, turns
 * its circle green, plays a random acknowledgement and colours its profile portrait. The responses
 * compare names, not references, so the listener reacts whenever the selected object has the same
 * name as the listener.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/Selection/Selected Response SO")]
public class SelectedResponseSO : ScriptableObject
{
    [SerializeField] AudioManagerRandSO acks;

    [SerializeField] ListSO unitsSelected;
    [SerializeField] ListSO unitList;
    [SerializeField] DeselectResponseSO deselect;
    [SerializeField] DeselectAll_GE deselectAll;

    [SerializeField] SelectedMarine_GE selectedMarineGE;

    public void SelectedResponseDistro(SelectedEventData selectedEventData)
    {
        GameObject marine = selectedEventData.selected;
        GameObject listener = selectedEventData.listener;

        if(marine.name == listener.name)
        {
            AddToUnitsSelected(marine);
            CircleColorChange(marine);
            Ack(marine);
        }
    }

    void AddToUnitsSelected(GameObject marine)
    {
        // Appends without checking for a duplicate; SelectionSO checks membership before raising
        // the event for shift-click and drag, and clears the selection first for a plain click.
        unitsSelected.gameObjectList.Add(marine);
    }

    void CircleColorChange(GameObject marine)
    {
        marine.GetComponent<SpriteRenderer>().color = Color.green;
    }

    void Ack(GameObject marine)
    {
        acks.AckSelect(marine);
    }

    /// <summary>
    /// Expects the object that carries SpawnProfiles itself, not a parent to search beneath.
    /// </summary>
    public void SelectAllProfileColorChange(GameObject profileObj)
    {
        profileObj.GetComponent<SpawnProfiles>().GetProfile().transform.GetChild(3).gameObject.GetComponent<UnityEngine.UI.Image>().color = Color.green;
    }

    public void ProfileColorChange(SelectedEventData selectedEventData)
    {
        GameObject marine = selectedEventData.selected;
        GameObject listener = selectedEventData.listener;

        if(marine.name == listener.name)
        {
            // Uses the profile carried in the event data rather than looking it up from the
            // marine.
            selectedEventData.selectedProfile.transform.GetChild(3).gameObject.GetComponent<UnityEngine.UI.Image>().color = Color.green; ;
        }
    }

}
