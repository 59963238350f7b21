/*
 * Mirrors its enabled state into remove's list and forwards each deceased GameObject to
 * removeResponse.
 */
using UnityEngine;
using UnityEngine.Events;

public class RemoveFromInit_GE_Listener : MonoBehaviour
{
    public RemoveFromInit_GE remove;
    public UnityEvent<GameObject> removeResponse;


    /// <summary>
    /// Binds to the asset in remove at enable time.
    /// </summary>
    private void OnEnable()
    {
        remove.RegisterListener(this);
    }

    private void OnDisable()
    {
        remove.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject deceased)
    {
        removeResponse.Invoke(deceased);
    }
}
