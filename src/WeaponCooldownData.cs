using UnityEngine;
using UnityEngine.Events;

//Define a concrete implementation of a UnityEvent that takes in custom data.
[System.Serializable]
public class WeaponCooldownEvent :  UnityEvent<WeaponCooldownEventData> {}

/// <summary>
/// The raiser fills this in at runtime; the hidden fields are not set up in the editor.
/// </summary>
[System.Serializable]
public class WeaponCooldownEventData
{
    [HideInInspector]
    public GameObject attacker ;

    /// <summary>
    /// WeaponCooldown_GE_Listener never sets this field, so it holds whatever the raiser put in it.
    /// </summary>
    [HideInInspector] // Defaults to listener, which is the object the script is currently attached to
    public GameObject listener;
}
