using UnityEngine;

/// <summary>
/// Entering this marine sets the cursor to narthecium. Leaving or destroying it sets the cursor to
/// powerFist.
/// </summary>
public class MarineCursorChange : MonoBehaviour
{
    [SerializeField] Texture2D narthecium;
    [SerializeField] CursorMode cursorMode = CursorMode.ForceSoftware;
    Vector2 nartheciumHotSpot = new Vector2(20, 5);
    [SerializeField] Texture2D powerFist;
    Vector2 powerFistHotSpot = new Vector2(20,5);

    void OnMouseEnter() {
        Cursor.SetCursor(narthecium, nartheciumHotSpot, cursorMode);
    }

    void OnMouseOver() {
    }

    void OnMouseExit() {
        Cursor.SetCursor(powerFist, powerFistHotSpot, cursorMode);
    }

    /// <summary>
    /// Resetting here too keeps a cursor from lingering after the marine is destroyed while
    /// hovered.
    /// </summary>
    void OnDestroy() {
        Cursor.SetCursor(powerFist, powerFistHotSpot, cursorMode);
    }

}
