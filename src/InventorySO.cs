/*
 * Shared list of unique items, read by index for icons and names.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenuAttribute(menuName = "Scriptable Objects/Inventory/InventorySO")]
public class InventorySO : ScriptableObject
{
    public List<ItemSO> itemList = new List<ItemSO>();

    /// <summary>
    /// Returned by GetItem for any index at or past the end of the list.
    /// </summary>
    [SerializeField] private Sprite blankSprite;

    public void ClearInventory()
    {
        itemList.Clear();
    }

    public void AddToList(ItemSO item)
    {
        if (!itemList.Contains(item))
        {
            itemList.Add(item);
        }
    }

    public void RemoveFromList(ItemSO item)
    {
        itemList.Remove(item);
    }

    /// <summary>
    /// The index is zero-based: any index at or past Count gets blankSprite, and a negative index
    /// throws from the list.
    /// </summary>
    public Sprite GetItem(int index)
    {
        if(itemList.Count > 0 && index < itemList.Count)
        {
            return itemList[index].image;
        }
        else
        {
            return blankSprite;
        }
    }

    public string GetTooltip(int slotNum)
    {
        // Unlike GetItem this takes a one-based slot, so slot 1 reads itemList[0]; the -= changes
        // only the local parameter, and slot 0 or below gives a negative index that throws.
        int index = slotNum -= 1;
        if(itemList.Count > 0 && index < itemList.Count)
        {
            return itemList[index].itemName;
        }
        else
        {
            return "Empty Slot";
        }
    }
}
