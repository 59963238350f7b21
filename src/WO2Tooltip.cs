/*
 * Shows text for special weapon slot 2 once the pointer rests for 0.75 unscaled seconds; leaving
 * stops the pending coroutine by name and hides the tooltip.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class WO2Tooltip : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    [SerializeField] private ListSO unitsSelected;
    private string contextualContent;
    
    public void OnPointerEnter(PointerEventData eventData){
        StartCoroutine("TooltipDelay");
    }
    public void OnPointerExit(PointerEventData eventData){
        StopCoroutine("TooltipDelay");
        TooltipSystem.Hide();
    }
    IEnumerator TooltipDelay(){
        yield return new WaitForSecondsRealtime(0.75f);
        // With one unit selected, its Loadout describes slot "WO2"; otherwise the generic slot
        // label is used.
        if(unitsSelected.gameObjectList.Count == 1){
            Loadout loadout = unitsSelected.gameObjectList[0].GetComponentInChildren<Loadout>();
            contextualContent = loadout.ContextualTooltip("WO2");
            TooltipSystem.Show(contextualContent);
        } else {
            TooltipSystem.Show("Special Weapon Slot 2");
        }
    }
}
