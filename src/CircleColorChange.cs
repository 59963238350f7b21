/*
 * Tints this unit's selection circle green on select-all and a dark green on deselect-all, but
 * only for objects that are in unitList.
 */
using UnityEngine;

public class CircleColorChange : MonoBehaviour
{
    [SerializeField] private ListSO unitList;

    public void SelectAll()
    {
        if (unitList.gameObjectList.Contains(gameObject))
        {
            GetComponent<SpriteRenderer>().color = Color.green;
        }
    }

    public void DeselectAll()
    {
        if (unitList.gameObjectList.Contains(gameObject))
        {
            // Dark green resting color of an unselected unit's circle.
            GetComponent<SpriteRenderer>().color = new Color(0.23f, 0.376f, 0.239f, 1);
        }
    }
}
