using UnityEngine;

/// <summary>
/// Bridges the shared right-click move event into this object's own responses and stamps this
/// object as the listener on the move data.
/// </summary>
public class RightClickMove_GE_Listener : MonoBehaviour
{
    public RightClickMove_GE rightClickMove;
    public MovementEvent moveResponse;
    public MovementEventData moveData;
    [SerializeField]
    private GameObject listener;

    private void OnEnable()
    {
        // Registering on enable and unregistering on disable means a disabled object never
        // receives move orders.
        rightClickMove.RegisterListener(this);
    }

    private void OnDisable()
    {
        rightClickMove.UnregisterListener(this);
    }

    public void OnEventRaised(MovementEventData moveData)
    {
        // Every listener is handed the same data object, so this field holds whichever listener
        // wrote it last.
        moveData.listener = listener;
        moveResponse.Invoke(moveData);
    }
}
