using UnityEngine;
using UnityEngine.Events;

//Explaination of UnityEvent: https://unity3d.com/learn/tutorials/topics/scripting/events-creating-simple-messaging-system?playlist=17141

//Attached to an in-game object.
//Creates an entry point on the object for the game event.
public class ResponseBtn_GE_Listener : MonoBehaviour
{
    /// <summary>
    /// Must be assigned in the editor, or OnEnable throws.
    /// </summary>
    public ResponseBtn_GE dialogue;
    public UnityEvent<int> dialogueResponse;

    //Automatically called when an object becomes enabled and active.
    private void OnEnable()
    {
        //Adds this to the list of listeners for the given game event.
        dialogue.RegisterListener(this);
    }

    //Automatically called when an object becomes disabled.
    private void OnDisable()
    {
        //Removes this from the list of listeners for the given game event.
        dialogue.UnregisterListener(this);
    }

    /// <summary>
    /// Passes the button's number through unchanged.
    /// </summary>
    public void OnEventRaised(int refNum)
    {
        dialogueResponse.Invoke(refNum);
    }
}
