/*
 * Picks a uniformly random marine from unitList. The integer Random.Range excludes its upper
 * bound, so the index runs 0 to count-1, and an empty list cannot be indexed.
 */
using UnityEngine;
using System;
using Random = UnityEngine.Random;

[CreateAssetMenu(menuName = "Scriptable Objects/Tyranids/Movement SO")]
public class Movement_TySO : ScriptableObject
{
   public ListSO unitList;
 
   public GameObject MoveToRandomMarine()
   {
       int count = unitList.gameObjectList.Count;
       int randInt = Random.Range(0, count);

       return unitList.gameObjectList[randInt];
   }
}
