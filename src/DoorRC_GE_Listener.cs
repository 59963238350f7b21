/*
 * Hands the door object from each DoorRC_GE raise to doorResponse, and receives raises only while
 * enabled, since enabling registers it and disabling unregisters it.
 */
using UnityEngine;
using UnityEngine.Events;

public class DoorRC_GE_Listener : MonoBehaviour
{
    public DoorRC_GE door;
    public UnityEvent<GameObject> doorResponse;

    private void OnEnable()
    {
        door.RegisterListener(this);
    }

    private void OnDisable()
    {
        door.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject door)
    {
        doorResponse.Invoke(door);
    }
}
