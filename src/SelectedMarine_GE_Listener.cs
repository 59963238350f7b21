/*
 * Relays SelectedMarine_GE raises to selectedResponse. Before each relay, it sets the event data's
 * listener field from the WhoAmI component found on this object or one of its parents.
 */
using UnityEngine;
using UnityEngine.Events;

public class SelectedMarine_GE_Listener : MonoBehaviour
{
    public SelectedMarine_GE selected;
    public SelectedEvent selectedResponse;
    public SelectedEventData selectedEventData;

    [SerializeField]
    private WhoAmI whoAmI;
    private void OnEnable()
    {
        selected.RegisterListener(this);
    }

    private void OnDisable()
    {
        selected.UnregisterListener(this);
    }
    public void OnEventRaised(SelectedEventData selectedEventData)
    {
        // The lookup runs again on every raise and replaces whatever was serialized in the whoAmI
        // field.
        whoAmI = this.gameObject.GetComponentInParent<WhoAmI>();
        if(whoAmI != null)
        {
            GameObject temp = whoAmI.GetMe();
            selectedEventData.listener = temp;
        }

        else
        {
            // Clearing the field matters because one data object is passed to every listener, and
            // without this a value left by an earlier listener would remain.
            selectedEventData.listener = null;
        }

        selectedResponse.Invoke(selectedEventData);
    }
}
