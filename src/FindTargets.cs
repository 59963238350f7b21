/*
 * While its marine is selected and at least one tyranid exists, raises a find-targets event at
 * most every half second, carrying the marine's position, weapon range and the shared targetList
 * for listeners to fill. Disabling the component empties that list.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Pathfinding;

public class FindTargets : MonoBehaviour
{
    [SerializeField] private GameObject marine;
    private Vector2 myPos;
    private bool check;
    private int attackRange;
    [SerializeField] private Loadout loadout;
    public ListSO unitsSelected;
    public ListSO tyranidList;
    public ListSO targetList;
    public FindTargets_GE findTargets;
    private FindTargetsEventData findTargetsData;

    void OnEnable()
    {
        check = true;
        // On enable the marine is always reset to this object's parent, replacing any serialized
        // value.
        marine = gameObject.transform.parent.gameObject;
        findTargetsData = new FindTargetsEventData();
    }

    private void Update()
    {
        
        if (unitsSelected.gameObjectList.Contains(marine) && tyranidList.gameObjectList.Count > 0 && check)
        {
           
            // The coroutine sets check to false before its first yield, so the following Updates
            // skip until 0.5 s have passed.
            StartCoroutine(TargetCheckDelay());
            SendFindTargetData();
        }
    }

    private IEnumerator TargetCheckDelay()
    {
       check = false;
       yield return new WaitForSeconds(0.5f);
       check = true;
    }
    void OnDisable()
    {

        // Emptied so no stale targets stay in the shared list once this marine stops searching.
        targetList.gameObjectList.Clear();
    }
    
    private int GetRange()
    {
        return loadout.weaponData.range;
    }

    public void SendFindTargetData()
    {
        myPos = (Vector2)marine.transform.position;
        attackRange = GetRange();
        findTargetsData.attacker = marine;
        findTargetsData.attackerPos = myPos;
        findTargetsData.attackRange = attackRange;
        findTargetsData.targetList = targetList;
        findTargets.Raise(findTargetsData);
    }
}
