/*
 * Relays DragSelect_GE raises to dragSelectResponse. Before each relay, it writes this component's
 * Inspector-assigned listener object onto the incoming event data.
 */
using UnityEngine;
using UnityEngine.Events;

public class DragSelect_GE_Listener : MonoBehaviour
{
    public DragSelect_GE dragSelect;
    public DragSelectEvent dragSelectResponse;
    public DragSelectEventData dragSelectEventData;
    [SerializeField]
    private GameObject listener;

    private void OnEnable()
    {
        dragSelect.RegisterListener(this);
    }

    private void OnDisable()
    {
        dragSelect.UnregisterListener(this);
    }

    /// <summary>
    /// The parameter shadows the public dragSelectEventData field, and this method does not touch
    /// that field.
    /// </summary>
    public void OnEventRaised(DragSelectEventData dragSelectEventData)
    {
        // The caller passes one shared object to every listener, so each listener overwrites this
        // field in turn, and a response sees the value set just before it ran.
        dragSelectEventData.listener = listener;
        dragSelectResponse.Invoke(dragSelectEventData);
    }
}
