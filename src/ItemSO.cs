/*
 * Inventory item asset pairing a display name with the icon that InventorySO.GetItem returns.
 */
using UnityEngine;

[CreateAssetMenuAttribute(menuName = "Scriptable Objects/Inventory/New Item")]
public class ItemSO : ScriptableObject
{
    public string itemName;
    public Sprite image;
}
