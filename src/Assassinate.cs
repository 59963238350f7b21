/*
 * Runs two independent kill groups, "one" and "two", each a list of tyranids sent to surround its
 * own marine. Callers check AssassinateAvailable, pick a group with WhichAssassinateAvailable,
 * fill it with AddToList and SetTargetMarine, then lower its flag with SetListFalse.
 * DestroyTheWretch positions a member by its index and group size, then resumes its combat loop. A
 * group becomes ready again when its marine is cleared or its list empties.
 */
using UnityEngine;
using System.Collections.Generic;




public class Assassinate : MonoBehaviour
{
    

    [SerializeField] TyranidAISO tyAISO;

    [SerializeField] List<GameObject> kill_one = new List<GameObject>();
    GameObject target_one;
    [SerializeField] List<GameObject> kill_two = new List<GameObject>();
    GameObject target_two;

    bool killOneReady;
    bool killTwoReady;

    public bool AssassinateAvailable(){
        if(killOneReady || killTwoReady){
            return true;
        }

        return false;
    }
    /// <summary>
    /// Group one wins when both are ready; with neither ready it still answers "two", so call it
    /// only after AssassinateAvailable returns true.
    /// </summary>
    public string WhichAssassinateAvailable(){
        if(killOneReady) return "one";
        return "two";
    }

    

    public void DestroyTheWretch(GameObject tyranid){
        if(kill_one.Contains(tyranid)){
            int tempTyNum = kill_one.IndexOf(tyranid);
            GameObject toKill = target_one;
            tyAISO.SurroundTarget(tyranid, toKill, tempTyNum, kill_one.Count);
        }

        // A tyranid listed in both groups is positioned twice, and this second call runs last.
        if(kill_two.Contains(tyranid)){
            int tempTyNum = kill_two.IndexOf(tyranid);
            GameObject toKill = target_two;
            tyAISO.SurroundTarget(tyranid, toKill, tempTyNum, kill_two.Count);
        }
        tyranid.GetComponentInChildren<NonSynapse_Behavior>().ResumeCombatLoop();
    }

    /// <summary>
    /// Any list name other than "one" or "two" is ignored.
    /// </summary>
    public void AddToList(GameObject tyranid, string list){
        if(list == "one"){
            kill_one.Add(tyranid);
        } else if (list == "two"){
            kill_two.Add(tyranid);
        }
    }


    public void OnCombatBegin(){
        kill_one.Clear();
        kill_two.Clear();
        killOneReady = true;
        killTwoReady = true;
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
            kill_one.Clear();
            killOneReady = true;
        }
        if(marine == target_two){
            target_two = null;
            kill_two.Clear();
            killTwoReady = true;
        }
    }


    public void DeadTyranidCheck(GameObject tyranid, int type){
        if(kill_one.Contains(tyranid)){
            kill_one.Remove(tyranid);
        }
        if(kill_two.Contains(tyranid)){
            kill_two.Remove(tyranid);
        }
        this.AllTyranidsDead();
    }

    /// <summary>
    /// Both groups are checked on every call, so an empty group is re-readied even when the dead
    /// tyranid came from the other one.
    /// </summary>
    void AllTyranidsDead(){
        if(kill_one.Count == 0){
            target_one = null;
            kill_one.Clear();
            killOneReady = true;
        }
        if(kill_two.Count == 0){
            target_two = null;
            kill_two.Clear();
            killTwoReady = true;
        }
    }

    public void SetListFalse(string list){
        if(list == "one"){
            killOneReady = false;
        } else if (list == "two"){
            killTwoReady = false;
        }
    }

}
