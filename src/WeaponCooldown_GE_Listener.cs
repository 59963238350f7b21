using UnityEngine;
using UnityEngine.Events;

//Explaination of UnityEvent: https://unity3d.com/learn/tutorials/topics/scripting/events-creating-simple-messaging-system?playlist=17141

public class WeaponCooldown_GE_Listener : MonoBehaviour
{
    /// <summary>
    /// Must be set in the editor, or OnEnable throws.
    /// </summary>
    public WeaponCooldown_GE cooldown;
    public WeaponCooldownEvent cooldownResponse;
    /// <summary>
    /// This field is not read here; OnEventRaised uses the parameter with the same name.
    /// </summary>
    public WeaponCooldownEventData cooldownEventData;

    //Automatically called when an object becomes enabled and active.
    private void OnEnable()
    {
        //Adds this to the list of listeners for the given game event.
        cooldown.RegisterListener(this);
    }

    //Automatically called when an object becomes disabled.
    private void OnDisable()
    {
        //Removes this from the list of listeners for the given game event.
        cooldown.UnregisterListener(this);
    }

    /// <summary>
    /// Unlike the click listeners, this one does not set the data's listener field before invoking.
    /// </summary>
    public void OnEventRaised(WeaponCooldownEventData cooldownEventData)
    {
        //Set cooldown for marine
        cooldownResponse.Invoke(cooldownEventData);
    }

}
