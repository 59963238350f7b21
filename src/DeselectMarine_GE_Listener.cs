/*
 * Forwards each DeselectMarine_GE raise to deselectResponse. The marine passed in becomes the
 * first argument, and this component's Inspector-assigned listener object becomes the second.
 */
using UnityEngine;
using UnityEngine.Events;

public class DeselectMarine_GE_Listener : MonoBehaviour
{
    public DeselectMarine_GE deselected;
    public UnityEvent<GameObject, GameObject> deselectResponse;
    [SerializeField]
    private GameObject listener;

    private void OnEnable()
    {
        deselected.RegisterListener(this);
    }

    private void OnDisable()
    {
        deselected.UnregisterListener(this);
    }

    /// <summary>
    /// The second argument stays null if the listener field was never set in the Inspector.
    /// </summary>
    public void OnEventRaised(GameObject marine)
    {
        deselectResponse.Invoke(marine, listener);
    }
}
