/*
 * Coordinates one group of tyranids closing on a single marine. Members join through AddToList and
 * the marine through SetTargetMarine. Alone then gives each member its list index and the group
 * size, so TyranidAISO can place it around the target, and resumes its combat loop. The ready flag
 * is set on combat start, when the target is cleared, or when deaths empty the group, and
 * SetListFalse lowers it.
 */
using UnityEngine;
using System.Collections.Generic;




public class AloneInTheDark : MonoBehaviour
{
    

    [SerializeField] TyranidAISO tyAISO;

    [SerializeField] List<GameObject> aloneList = new List<GameObject>();
    GameObject target;

    bool aloneReady;

    public bool AloneAvailable(){
        if(aloneReady){
            return true;
        }

        return false;
    }

    

    /// <summary>
    /// A tyranid not in the list skips positioning but still has its combat loop resumed.
    /// </summary>
    public void Alone(GameObject tyranid){
        if(aloneList.Contains(tyranid)){
            int tempTyNum = aloneList.IndexOf(tyranid);
            int maxList = aloneList.Count;
            tyAISO.SurroundTarget(tyranid, target, tempTyNum, maxList);
        }
        tyranid.GetComponentInChildren<NonSynapse_Behavior>().ResumeCombatLoop();
    }


    public void AddToList(GameObject tyranid){
        aloneList.Add(tyranid);
    }


    public void OnCombatBegin(){
        aloneList.Clear();
        aloneReady = true;
    }

    public void SetTargetMarine(GameObject marine){
        target = marine;
    }
    public void ClearTargetMarine(GameObject marine){
        if(marine == target){
            target = null;
            aloneList.Clear();
            aloneReady = true;
        }
    }


    public void DeadTyranidCheck(GameObject tyranid, int type){
        if(aloneList.Contains(tyranid)){
            aloneList.Remove(tyranid);
        }
        this.AllTyranidsDead();
    }

    void AllTyranidsDead(){
        if(aloneList.Count == 0){
            target = null;
            aloneList.Clear();
            aloneReady = true;
        }
    }

    public void SetListFalse(){
            aloneReady = false;
    }

}
