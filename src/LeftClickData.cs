using UnityEngine;
using UnityEngine.Events;

//Event requires a generic type to conform to so make a concrete implementation:
[System.Serializable]
public class LeftClickEvent : UnityEvent<LeftClickEventData>
{
}

/// <summary>
/// One instance is shared by every listener during a raise. The fields are filled at runtime, not
/// in the editor.
/// </summary>
[System.Serializable]
public class LeftClickEventData
{
    [HideInInspector]
    public GameObject clicked;

    /// <summary>
    /// Overwritten by each LeftClick_GE_Listener just before its response runs, so it is only valid
    /// during that call.
    /// </summary>
    [HideInInspector] // Defaults to listener, which is the object the script is currently attached to
    public GameObject listener;

    [HideInInspector]
    public GameObject clickedProfile;
}
