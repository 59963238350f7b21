/*
 * Shows grenade slot text after the pointer rests on the slot for 0.75 seconds of unscaled time,
 * so it works even at zero time scale; leaving cancels the pending delay by name and hides the
 * tooltip.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class GrenadeTooltip : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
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
        // With exactly one unit selected its Loadout supplies the text; otherwise a generic label
        // appears.
        if(unitsSelected.gameObjectList.Count == 1){
            Loadout loadout = unitsSelected.gameObjectList[0].GetComponentInChildren<Loadout>();
            contextualContent = loadout.ContextualTooltip("Grenade");
            TooltipSystem.Show(contextualContent);
        } else {
            TooltipSystem.Show("Grenade Slot");
        }
    }
}
