/*
 * Registers with the teleport asset while enabled and unregisters when disabled. Each raise passes
 * the marine on to teleportResponse.
 */
using UnityEngine;
using UnityEngine.Events;

public class Teleport_GE_Listener : MonoBehaviour
{
    public Teleport_GE teleport;
    public UnityEvent<GameObject> teleportResponse;

    private void OnEnable()
    {
        teleport.RegisterListener(this);
    }

    private void OnDisable()
    {
        teleport.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject marine)
    {
        teleportResponse.Invoke(marine);
    }
}
