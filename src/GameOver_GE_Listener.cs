using UnityEngine;
using UnityEngine.Events;

//Explaination of UnityEvent: https://unity3d.com/learn/tutorials/topics/scripting/events-creating-simple-messaging-system?playlist=17141

//Attached to an in-game object.
//Creates an entry point on the object for the game event.
public class GameOver_GE_Listener : MonoBehaviour
{
    /// <summary>
    /// Must be assigned in the editor, or registration in OnEnable throws.
    /// </summary>
    public GameOver_GE gameOver;
    public UnityEvent gameOverResponse;

    //Automatically called when an object becomes enabled and active.
    private void OnEnable()
    {
        //Adds this to the list of listeners for the given game event.
        gameOver.RegisterListener(this);
    }

    //Automatically called when an object becomes disabled.
    private void OnDisable()
    {
        //Removes this from the list of listeners for the given game event.
        gameOver.UnregisterListener(this);
    }

    /// <summary>
    /// Only enabled listeners are called; a listener disabled earlier in the same raise has already
    /// been removed.
    /// </summary>
    public void OnEventRaised()
    {
        gameOverResponse.Invoke();
    }
}
