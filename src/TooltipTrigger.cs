/*
 * Shows the fixed content string after the pointer rests on this element for 0.75 seconds of
 * unscaled time; leaving stops the delay by name and hides the tooltip.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class TooltipTrigger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public string content;

    public void OnPointerEnter(PointerEventData eventData){
        StartCoroutine("TooltipDelay");
    }
    public void OnPointerExit(PointerEventData eventData){
        StopCoroutine("TooltipDelay");
        TooltipSystem.Hide();
    }
    IEnumerator TooltipDelay(){
        yield return new WaitForSecondsRealtime(0.75f);
        TooltipSystem.Show(content);
    }
}
