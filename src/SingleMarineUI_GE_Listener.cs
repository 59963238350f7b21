/*
 * Receives a marine from SingleMarineUI_GE while enabled and passes it to iconResponse. The parent
 * object of this component is passed alongside it, so the response knows which UI element is
 * handling the marine.
 */
using UnityEngine;
using UnityEngine.Events;

public class SingleMarineUI_GE_Listener : MonoBehaviour
{
    public SingleMarineUI_GE icons;
    public UnityEvent<GameObject, GameObject> iconResponse;

    private GameObject listener;

    private void OnEnable()
    {
        icons.RegisterListener(this);
    }

    private void OnDisable()
    {
        icons.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject marine)
    {
        // The parent is read again on every raise, so this component needs a parent transform.
        listener = transform.parent.gameObject;
        // Invoke the response along with the listener's GameObject
        iconResponse.Invoke(marine, listener);
    }
}
