/*
 * Keeps itself in update's list while enabled and forwards each raised marine to updateResponse.
 */
using UnityEngine;
using UnityEngine.Events;

public class UpdateCharSheet_GE_Listener : MonoBehaviour
{
    public UpdateCharSheet_GE update;
    public UnityEvent<GameObject> updateResponse;


    /// <summary>
    /// Binds to the asset in update at enable time.
    /// </summary>
    private void OnEnable()
    {
        update.RegisterListener(this);
    }

    private void OnDisable()
    {
        update.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject marine)
    {
        updateResponse.Invoke(marine);
    }
}
