using UnityEngine;
using UnityEngine.Events;

//Explaination of UnityEvent: https://unity3d.com/learn/tutorials/topics/scripting/events-creating-simple-messaging-system?playlist=17141

//Attached to an in-game object.
//Creates an entry point on the object for the game event.
public class LeftClick_GE_Listener : MonoBehaviour
{
    /// <summary>
    /// Must be set in the editor, or OnEnable throws.
    /// </summary>
    public LeftClick_GE leftClick;
    public LeftClickEvent leftClickResponse;
    /// <summary>
    /// This field is not read here; OnEventRaised uses the parameter with the same name.
    /// </summary>
    public LeftClickEventData leftClickEventData;

    /// <summary>
    /// The object whose identity is stamped onto the shared click data before this listener's
    /// response runs.
    /// </summary>
    [SerializeField]
    private GameObject listener;

    //Automatically called when an object becomes enabled and active.
    private void OnEnable()
    {
        //Adds this to the list of listeners for the given game event.
        leftClick.RegisterListener(this);
    }

    //Automatically called when an object becomes disabled.
    private void OnDisable()
    {
        //Removes this from the list of listeners for the given game event.
        leftClick.UnregisterListener(this);
    }

    public void OnEventRaised(LeftClickEventData leftClickEventData)
    {
        // Attach listener to prep data for consumption. 
        leftClickEventData.listener = listener;
        // The response must read the listener field during this call, because the next listener
        // overwrites it on the same instance.
        leftClickResponse.Invoke(leftClickEventData);
    }
}
