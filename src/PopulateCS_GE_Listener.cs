/*
 * Keeps itself in populate's list while enabled and passes each raised marine to populateResponse.
 */
using UnityEngine;
using UnityEngine.Events;

public class PopulateCS_GE_Listener : MonoBehaviour
{
    public PopulateCS_GE populate;
    public UnityEvent<GameObject> populateResponse;


    private void OnEnable()
    {
        populate.RegisterListener(this);
    }

    /// <summary>
    /// Unregistering here stops calls reaching a disabled or destroyed component, since Unity
    /// disables an enabled component before destroying it.
    /// </summary>
    private void OnDisable()
    {
        populate.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject marine)
    {
        populateResponse.Invoke(marine);
    }
}
