/*
 * Swaps the cursor texture while the pointer is over this UI element. Entering shows the scroll
 * texture and leaving shows the power fist texture, each with its own hotspot.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ScrollBarClick : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    //will set hotspot for scroll texture
    private Vector2 scrollHotSpot = new Vector2(5,5);
    /// <summary>
    /// The hotspot is a pixel offset from the texture's top-left corner.
    /// </summary>
    private Vector2 powerFistHotSpot = new Vector2(20,5);

    [SerializeField] 
    private CursorMode cursorMode = CursorMode.ForceSoftware;
    [SerializeField]
    private Texture2D powerFist;
    [SerializeField]
    private Texture2D scroll;

    public void OnPointerEnter(PointerEventData pointerEventData)
    {
        Cursor.SetCursor(scroll, scrollHotSpot, cursorMode);
    }
    
    public void OnPointerExit(PointerEventData pointerEventData)
    {
        Cursor.SetCursor(powerFist, powerFistHotSpot, cursorMode);
    }
}
