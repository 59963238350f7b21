using UnityEngine;
using UnityEngine.Events;

//Explaination of UnityEvent: https://unity3d.com/learn/tutorials/topics/scripting/events-creating-simple-messaging-system?playlist=17141

//Attached to an in-game object.
//Creates an entry point on the object for the game event.
public class Dialogue_GE_Listener : MonoBehaviour
{
    /// <summary>
    /// Must be set in the editor, or registration in OnEnable throws.
    /// </summary>
    public Dialogue_GE dialogue;
    /// <summary>
    /// Despite its name, this is the response that receives the key and interlocutor.
    /// </summary>
    public UnityEvent<string, GameObject> dialogueData;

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

    public void OnEventRaised(string key, GameObject interlocutor)
    {
        dialogueData.Invoke(key, interlocutor);
    }
}
