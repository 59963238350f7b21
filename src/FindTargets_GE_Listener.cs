using UnityEngine;

//Explaination of UnityEvent: https://unity3d.com/learn/tutorials/topics/scripting/events-creating-simple-messaging-system?playlist=17141

//Attached to an in-game object.
//Creates an entry point on the object for the game event.
public class FindTargets_GE_Listener : MonoBehaviour
{
    /// <summary>
    /// Must be set in the editor; OnEnable registers with it and throws if it is missing.
    /// </summary>
    public FindTargets_GE findTargets;
    public FindTargetsEvent findTargetsResponse;
    /// <summary>
    /// This field is not read here; OnEventRaised uses its parameter, which has the same name.
    /// </summary>
    public FindTargetsEventData findTargetsData;

    //Automatically called when an object becomes enabled and active.
    private void OnEnable()
    {
        //Adds this to the list of listeners for the given game event.
        findTargets.RegisterListener(this);
    }

    //Automatically called when an object becomes disabled.
    private void OnDisable()
    {
        //Removes this from the list of listeners for the given game event.
        findTargets.UnregisterListener(this);
    }

    /// <summary>
    /// Passes the data object through unchanged, so the response receives the raiser's instance.
    /// </summary>
    public void OnEventRaised(FindTargetsEventData findTargetsData)
    {
        findTargetsResponse.Invoke(findTargetsData);
    }
}
