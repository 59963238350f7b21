using UnityEngine;
using UnityEngine.Events;

/// <summary>Selecting marines: a press on a portrait holds off the drag box until the button is let go.</summary>
public static partial class LevelOne
{
    static void BuildSelect()
    {
        PointerPressTrigger press = profilePrefab.AddComponent<PointerPressTrigger>();
        press.pointerDown.AddListener(Kit.Asset<DragStop_GE>(), "Raise", true);
        press.pointerUp.AddListener(Kit.Asset<DragStop_GE>(), "Raise", false);
    }
}

/// <summary>
/// Stands in for an EventTrigger with PointerDown and PointerUp entries (Unity UI): the stand-in EventSystem sends no
/// presses, so this reads the left button and raycasts the UI layer at the pointer, as the UI raycaster would.
/// </summary>
public class PointerPressTrigger : MonoBehaviour
{
    public UnityEvent pointerDown;
    public UnityEvent pointerUp;
    private bool pressed;

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector2 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            RaycastHit2D hit = Physics2D.Raycast(point, Vector2.zero, Mathf.Infinity, LayerMask.GetMask("UI"));
            if (hit && hit.collider.gameObject == gameObject)
            {
                pressed = true;
                pointerDown.Invoke();
            }
        }
        else if (Input.GetMouseButtonUp(0) && pressed)
        {
            pressed = false;
            pointerUp.Invoke();
        }
    }
}
