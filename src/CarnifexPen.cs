/*
 * Manages two pens, "one" and "two", each a list of tyranids arranged in an arc around its own
 * marine. Callers check CarnifexPenAvailable, pick a pen with WhichCPenAvailable, add tyranids and
 * a target, then lower that pen's flag with SetListFalse. MovementUpdate passes a member's list
 * index to TyranidAISO.SurroundArc and resumes its combat loop. A pen is ready again when its
 * marine is cleared or its list empties.
 */
using UnityEngine;
using System.Collections.Generic;


public class CarnifexPen : MonoBehaviour
{
    

    [SerializeField] TyranidAISO tyAISO;

    [SerializeField] List<GameObject> carnifexPen_one = new List<GameObject>();
    GameObject target_one;
    [SerializeField] List<GameObject> carnifexPen_two = new List<GameObject>();
    GameObject target_two;

    bool cPenOneReady;
    bool cPenTwoReady;

    public bool CarnifexPenAvailable(){
        if(cPenOneReady || cPenTwoReady){
            return true;
        }

        return false;
    }
    /// <summary>
    /// Pen one wins when both are ready; with neither ready it still returns "two", so check
    /// CarnifexPenAvailable first.
    /// </summary>
    public string WhichCPenAvailable(){
        if(cPenOneReady) return "one";
        return "two";
    }

    public void MovementUpdate(GameObject tyranid){
        if(carnifexPen_one.Contains(tyranid)){
            int tempTyNum = carnifexPen_one.IndexOf(tyranid);
            // Only the index is passed, not the pen size, so placement follows list order;
            // removing a dead member shifts the index of every member after it.
            tyAISO.SurroundArc(tyranid, target_one, tempTyNum);
        }

        if(carnifexPen_two.Contains(tyranid)){
            int tempTyNum = carnifexPen_two.IndexOf(tyranid);
            tyAISO.SurroundArc(tyranid, target_two, tempTyNum);
        }
        tyranid.GetComponentInChildren<NonSynapse_Behavior>().ResumeCombatLoop();
    }

    public void AddToList(GameObject tyranid, string list){
        if(list == "one"){
            carnifexPen_one.Add(tyranid);
        } else if (list == "two"){
            carnifexPen_two.Add(tyranid);
        }
    }


    public void OnCombatBegin(){
        carnifexPen_one.Clear();
        carnifexPen_two.Clear();
        cPenOneReady = true;
        cPenTwoReady = true;
    }

    public void SetTargetMarine(GameObject marine, string list){
        if(list == "one"){
            target_one = marine;
        } else if (list == "two"){
            target_two = marine;
        }
    }
    public void ClearTargetMarine(GameObject marine){
        if(marine == target_one){
            target_one = null;
            carnifexPen_one.Clear();
            cPenOneReady = true;
        }
        if(marine == target_two){
            target_two = null;
            carnifexPen_two.Clear();
            cPenTwoReady = true;
        }
    }


    public void DeadTyranidCheck(GameObject tyranid, int type){
        if(carnifexPen_one.Contains(tyranid)){
            carnifexPen_one.Remove(tyranid);
        }
        if(carnifexPen_two.Contains(tyranid)){
            carnifexPen_two.Remove(tyranid);
        }
        this.AllTyranidsDead();
    }

    /// <summary>
    /// Each pen is tested on its own; an empty pen drops its target and becomes ready whichever pen
    /// the death came from.
    /// </summary>
    void AllTyranidsDead(){
        if(carnifexPen_one.Count == 0){
            target_one = null;
            carnifexPen_one.Clear();
            cPenOneReady = true;
        }
        if(carnifexPen_two.Count == 0){
            target_two = null;
            carnifexPen_two.Clear();
            cPenTwoReady = true;
        }
    }

    public void SetListFalse(string list){
        if(list == "one"){
            cPenOneReady = false;
        } else if (list == "two"){
            cPenTwoReady = false;
        }
    }


}
