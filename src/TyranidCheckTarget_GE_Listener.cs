using UnityEngine;
using UnityEngine.Events;

//Explaination of UnityEvent: https://unity3d.com/learn/tutorials/topics/scripting/events-creating-simple-messaging-system?playlist=17141

//Attached to an in-game object.
//Creates an entry point on the object for the game event.
public class TyranidCheckTarget_GE_Listener : MonoBehaviour
{
    /// <summary>
    /// Must be assigned in the editor, or registration in OnEnable throws.
    /// </summary>
    public TyranidCheckTarget_GE check;
    public UnityEvent checkResponse;

    //Automatically called when an object becomes enabled and active.
    private void OnEnable()
    {
        //Adds this to the list of listeners for the given game event.
        check.RegisterListener(this);
    }

    //Automatically called when an object becomes disabled.
    private void OnDisable()
    {
        //Removes this from the list of listeners for the given game event.
        check.UnregisterListener(this);
    }

    /// <summary>
    /// Runs only for enabled listeners, because OnDisable removes this one from the list.
    /// </summary>
    public void OnEventRaised()
    {
        checkResponse.Invoke();
    }
}
