/*
 * Fills each child slot image of this object with the inventory sprite at the same index.
 */
using UnityEngine;

public class Inventory_CS : MonoBehaviour
{
    [SerializeField]
    private InventorySO inventorySO;
    [SerializeField]
    private GameObject slot1;
    [SerializeField]
    private GameObject slot2;
    [SerializeField]
    private GameObject slot3;
    [SerializeField]
    private GameObject slot4;
    [SerializeField]
    private GameObject slot5;
    [SerializeField]
    private GameObject slot6;
    
    public void PopulateInventory()
    {
        Transform invTransform = transform;
        
        // Uses child order, not the slot fields: child i gets GetItem(i), and every child needs an
        // Image component.
        for (int i = 0; i < invTransform.childCount; i++)
        {
            Transform child = invTransform.GetChild(i);
            child.GetComponent<UnityEngine.UI.Image>().sprite = inventorySO.GetItem(i);
        }

    }
}
