using UnityEngine;
using UnityEngine.Events;

//first child listener of an incoming assigned move of a specific index.
//attached to WhoAmI object
public class IntermediateMove_GE_Listener : MonoBehaviour
{
    public IntermediateMove_GE interMoveEvent;
    public MovementEvent moveResponse;

    [SerializeField]
    private WhoAmI whoAmI;

    private void OnEnable()
    {
        interMoveEvent.RegisterListener(this);
    }

    private void OnDisable()
    {
        interMoveEvent.UnregisterListener(this);
    }

    //takes the object from the data as the index through the WhoAmI:GetMe method
    public void OnEventRaised(MovementEventData moveData)
    {
        // Replaces the serialized reference on every raise with the WhoAmI on the parent. The
        // parent must have one.
        whoAmI = transform.parent.gameObject.GetComponent<WhoAmI>();
        var go = whoAmI.GetMe();
        // The target resolved through WhoAmI replaces whatever listener the data carried before.
        moveData.listener = go;

        moveResponse.Invoke(moveData);
    }
}
