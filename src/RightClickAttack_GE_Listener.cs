using UnityEngine;
using UnityEngine.Events;

//Explaination of UnityEvent: https://unity3d.com/learn/tutorials/topics/scripting/events-creating-simple-messaging-system?playlist=17141

//Attached to an in-game object.
//Creates an entry point on the object for the game event.
public class RightClickAttack_GE_Listener : MonoBehaviour
{
    /// <summary>
    /// Must be assigned in the editor, or OnEnable throws.
    /// </summary>
    public RightClickAttack_GE rightClickAttack;
    public AttackEvent attackResponse;
    /// <summary>
    /// This field is not read here; OnEventRaised uses the parameter with the same name.
    /// </summary>
    public AttackEventData attackData;

    /// <summary>
    /// Stamped onto the shared attack data so the response can tell which object it is running for.
    /// </summary>
    [SerializeField]
    private GameObject listener;

    //Automatically called when an object becomes enabled and active.
    private void OnEnable()
    {
        //Adds this to the list of listeners for the given game event.
        rightClickAttack.RegisterListener(this);
    }

    //Automatically called when an object becomes disabled.
    private void OnDisable()
    {
        //Removes this from the list of listeners for the given game event.
        rightClickAttack.UnregisterListener(this);
    }

    public void OnEventRaised(AttackEventData attackData)
    {
        // Attach listener to prep data for consumption. 
        attackData.listener = listener;
        // The listener field is only valid for the length of this call; the next listener
        // overwrites it on the same instance.
        attackResponse.Invoke(attackData);
    }
}
