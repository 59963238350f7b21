using UnityEngine;

/// <summary>Job "move": a double-click on a portrait centres the camera (CenterOnMarine_GE → GameHandler_Setup).</summary>
public static partial class LevelOne
{
    // Called while the camera is still inactive, so the listener registers once its asset is set.
    static void BuildMove()
    {
        Add<CenterOnMarine_GE_Listener>(mainCamera).centerResponse.AddListener(mainCamera.GetComponent<GameHandler_Setup>().CenterOnMarine);
    }
}
