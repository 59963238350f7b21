using UnityEngine;
using UnityEngine.Events;

//Explaination of UnityEvent: https://unity3d.com/learn/tutorials/topics/scripting/events-creating-simple-messaging-system?playlist=17141

//Attached to an in-game object.
//Creates an entry point on the object for the game event.
public class RightClickMove_GE_Listener : MonoBehaviour
{
    /// <summary>
    /// Must be assigned in the editor, or OnEnable throws.
    /// </summary>
    public RightClickMove_GE rightClickMove;
    public MovementEvent moveResponse;
    /// <summary>
    /// This field is not read here; OnEventRaised uses the parameter with the same name.
    /// </summary>
    public MovementEventData movedata; 
    [SerializeField]
    private GameObject listener;

    //Automatically called when an object becomes enabled and active.
    private void OnEnable()
    {
        //Adds this to the list of listeners for the given game event.
        rightClickMove.RegisterListener(this);
    }

    //Automatically called when an object becomes disabled.
    private void OnDisable()
    {
        //Removes this from the list of listeners for the given game event.
        rightClickMove.UnregisterListener(this);
    }

     /// <summary>
     /// Like the click listeners, this one stamps its own object as the data's listener before
     /// invoking the response.
     /// </summary>
     public void OnEventRaised(MovementEventData movedata)
    {
        // Every listener is handed the same data object, so this field holds whichever listener
        // wrote it last.
        movedata.listener = listener;
        moveResponse.Invoke(movedata);
    }
}
