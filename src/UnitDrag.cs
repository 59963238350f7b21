/*
 * Drives box selection with the left mouse button. A press records the start point. Holding
 * updates the end point, redraws the on-screen box and recomputes the selection rectangle. Release
 * raises a drag-select event for each unit inside the rectangle, then collapses the box. While a
 * profile click is flagged, all three steps are skipped, so clicking a profile does not start a
 * drag.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnitDrag : MonoBehaviour
{
    private Camera myCam;

    [SerializeField] private ListSO unitList;
    public DragSelect_GE dragSelect;
    /// <summary>
    /// Created fresh for each selection pass, but reused for every unit within it, so listeners get
    /// the same object with selected changed between raises.
    /// </summary>
    private DragSelectEventData dragSelectEventData;
    Vector2 dragStart = Vector2.zero;
    Vector2 dragEnd = Vector2.zero;
    [SerializeField] private RectTransform boxVisual;
    [SerializeField] private GameStatesSO gameStates;

    /// <summary>
    /// Kept in screen pixels, since both corners come from Input.mousePosition.
    /// </summary>
    Rect selectionBox;

    private bool profileClick;

    private void Start()
    {
        DrawVisual();
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0) && profileClick == false)
        {
            dragStart = Input.mousePosition;
        }

        if (Input.GetMouseButton(0) && profileClick == false)
        {
            dragEnd = Input.mousePosition;
            // DrawVisual centers the box at the midpoint and sizes it by the absolute differences.
            // A start of (100,50) and end of (40,90) gives center (70,70) and size 60 by 40.
            DrawVisual();
            DrawSelection();
        }

        if (Input.GetMouseButtonUp(0) && profileClick == false)
        {
            SelectUnits();
            // Zeroing both ends makes the next DrawVisual shrink the box to zero size at the
            // screen origin.
            dragStart = Vector2.zero;
            dragEnd = Vector2.zero;
            DrawVisual();
        }
    }

    private void DrawVisual()
    {
        // While dialogue is active, the box visual keeps its last position and size.
        if (gameStates.GetDialogue() == false)
        {
            Vector2 boxStart = dragStart;
            Vector2 boxEnd = dragEnd;

            Vector2 boxCenter = (boxStart + boxEnd) / 2;
            boxVisual.position = boxCenter;

            Vector2 boxSize = new Vector2(Mathf.Abs(boxStart.x - boxEnd.x), Mathf.Abs(boxStart.y - boxEnd.y));
            boxVisual.sizeDelta = boxSize;
        }
    }

    /// <summary>
    /// Orders the corners so the min values are always the smaller ones, giving a non-negative
    /// width and height whatever direction the mouse moves.
    /// </summary>
    private void DrawSelection()
    {
        if (Input.mousePosition.x < dragStart.x)
        {
            selectionBox.xMin = Input.mousePosition.x;
            selectionBox.xMax = dragStart.x;
        }
        else
        {
            selectionBox.xMin = dragStart.x;
            selectionBox.xMax = Input.mousePosition.x;
        }

        if (Input.mousePosition.y < dragStart.y)
        {
            selectionBox.yMin = Input.mousePosition.y;
            selectionBox.yMax = dragStart.y;
        }
        else
        {
            selectionBox.yMin = dragStart.y;
            selectionBox.yMax = Input.mousePosition.y;
        }
    }

    private void SelectUnits()
    {
        dragSelectEventData = new DragSelectEventData();
        myCam = Camera.main;
        foreach (var unit in unitList.gameObjectList)
        {
            // WorldToScreenPoint gives pixel coordinates to match the mouse-based rectangle; only
            // x and y are tested, so depth is ignored.
            if (selectionBox.Contains(myCam.WorldToScreenPoint(unit.transform.position)))
            {
                dragSelectEventData.selected = unit;
                dragSelect.Raise(dragSelectEventData);
            }
        }
    }

    /// <summary>
    /// Setting true also collapses any box in progress. Setting false only clears the flag, so
    /// dragging resumes on the next press.
    /// </summary>
    public void SetProfileClick(bool clicked)
    {
        if (clicked)
        {
            profileClick = true;
            dragStart = Vector2.zero;
            dragEnd = Vector2.zero;
            DrawVisual();
        }
        else
        {
            profileClick = false;
        }
    }
}
