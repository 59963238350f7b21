using UnityEngine;
using UnityEngine.Events;

//first listener from Rutyner
public class MovingAnim_GE_Listener : MonoBehaviour
{
    public MovingAnim_GE moveEvent;
    public MovementEvent moveResponse;

    [SerializeField]
    private WhoAmI whoAmI;

    private void OnEnable()
    {
        moveEvent.RegisterListener(this);
    }

    private void OnDisable()
    {
        moveEvent.UnregisterListener(this);
    }

    //sets the unit flag, based on the index from the move data from Rutyner through WhoAmI. Go to intermediate animation listener next.
    public void OnEventRaised(MovementEventData moveData)
    {
        var go = whoAmI.GetMe();
        moveData.listener = go;
        moveResponse.Invoke(moveData);
    }
}
