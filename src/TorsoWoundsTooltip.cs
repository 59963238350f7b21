/*
 * Shows a marine's torso wound effects after a 0.75-second real-time hover. UpdateMarine must set
 * the marine before the delay ends, since the text comes from that marine's WhoAmI torso wound
 * count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class TorsoWoundsTooltip : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    GameObject currentMarine;
    public void OnPointerEnter(PointerEventData eventData){
        StartCoroutine("TooltipDelay");
    }
    public void OnPointerExit(PointerEventData eventData){
        StopCoroutine("TooltipDelay");
        TooltipSystem.Hide();
    }
    IEnumerator TooltipDelay(){
        yield return new WaitForSecondsRealtime(0.75f);
        string content = TorsoWounds();
        // No wounds gives an empty string, so nothing is shown rather than an empty box.
        if(content == "") yield break;
        else TooltipSystem.Show(content);
    }

    public void UpdateMarine(GameObject marine){
        currentMarine = marine;
    }

    string TorsoWounds(){
        // Counts 1 to 3 describe cumulative effects; 0 or any other count gives an empty string.
        switch(currentMarine.GetComponent<WhoAmI>().GetTorsoWounds())
                {
                    case 0:
                        return "";
                    case 1:
                        return "Genewrought Might Disabled (No regeneration after combat)";
                    case 2:
                        return "Genewrought Might Disabled and no Narthecium Heal";
                    case 3:
                        return "Genewrought Might Disabled, no Narthecium Heal, Take +1 damage every hit";
                    default:
                        return "";

                }
    }
}
