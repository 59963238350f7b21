/*
 * After the pointer rests on an inventory slot for 0.75 seconds of real time, shows the text
 * InventorySO gives for slotNum; leaving stops the pending delay by name and hides the tooltip.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class InventoryTooltip : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    [SerializeField] private InventorySO inventorySO;
    [SerializeField] private int slotNum;
    
    public void OnPointerEnter(PointerEventData eventData){
        StartCoroutine("TooltipDelay");
    }
    public void OnPointerExit(PointerEventData eventData){
        StopCoroutine("TooltipDelay");
        TooltipSystem.Hide();
    }
    IEnumerator TooltipDelay(){
        yield return new WaitForSecondsRealtime(0.75f);
        TooltipSystem.Show(inventorySO.GetTooltip(slotNum));
    }
}
