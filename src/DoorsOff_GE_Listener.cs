/*
 * Forwards each DoorsOff_GE raise, which carries no arguments, to doorResponse; OnEnable and
 * OnDisable tie its registration to the component's enabled state.
 */
using UnityEngine;
using UnityEngine.Events;

public class DoorsOff_GE_Listener : MonoBehaviour
{
    public DoorsOff_GE door;
    public UnityEvent doorResponse;

    private void OnEnable()
    {
        door.RegisterListener(this);
    }

    private void OnDisable()
    {
        door.UnregisterListener(this);
    }

    public void OnEventRaised()
    {
        doorResponse.Invoke();
    }
}
