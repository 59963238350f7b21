using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Pathfinding;

/// <summary>
/// Coordinates up to three parallel low armor attack groups; each slot pairs a target marine, a
/// list of assigned tyranids and a ready flag meaning the slot can take a new target.
/// </summary>
public class LowArmorAttack : MonoBehaviour
{
    [SerializeField] TyranidAISO tyAISO;
    [SerializeField] GameObject target_one;                      // the first  low armor value enemy marine
    [SerializeField] GameObject target_two;                      // the second low armor value enemy marine
    [SerializeField] GameObject target_three;                    // the third  low armor value enemy marine
    [SerializeField] bool lowOneReady;                        // bool to set if the first list of tyranids is ready
    [SerializeField] bool lowTwoReady;                        // bool to set if the second list of tyranids is ready
    [SerializeField] bool lowThreeReady;                      // bool to set if the third list of tyranids is ready
    [SerializeField] List<GameObject> lowArmor_one = new();  // lists for sorting the order issuing tyranids 
    [SerializeField] List<GameObject> lowArmor_two = new();
    [SerializeField] List<GameObject> lowArmor_three = new();

    /// <summary>
    /// True while at least one of the three slots is still open for a new target.
    /// </summary>
    public bool LowArmorAttackReady()  // bool 
    {
        if (lowOneReady || lowTwoReady || lowThreeReady)
        {
            return true;
        }
        else return false;
    }

    /// <summary>
    /// Slots are checked in order one, two, three, so the lowest open slot wins; "three" is also
    /// returned when no slot is ready, so callers should check LowArmorAttackReady first.
    /// </summary>
    public string WhichLowArmorAvailable()
    {
        if (lowOneReady)
        {
            return "one";
        }
        if (lowTwoReady)
        {
            return "two";
        }
        return "three";
    }

    /// <summary>
    /// Slot one takes the first entry of the sorted marine dictionary, slot two the second and slot
    /// three the third, so fewer than three marines makes ElementAt throw for the later slots.
    /// Returns null only when no slot is ready.
    /// </summary>
    public GameObject LowArmorTargetSelector(GameObject tyranid)   // method for selecting one of the prey low armor 
    {                                                         // value enemy marine to send the calling tyranid to
        Dictionary<GameObject, float> enemyMarine = tyAISO.SortedMarineDictionary(tyranid);
        if (lowOneReady)
        {
            return enemyMarine.First().Key;
        }
        else if (lowTwoReady)
        {
            return enemyMarine.ElementAt(1).Key;
        }
        else if (lowThreeReady)
        {
            return enemyMarine.ElementAt(2).Key;
        }
        else return null;
    }

    /// <summary>
    /// A tyranid's index and the list size are passed to SurroundTarget so each member gets its own
    /// spot around the target; for example, the third of five tyranids is sent with position 2 and
    /// count 5.
    /// </summary>
    public void GrindHimDown(GameObject tyranid)  // method for sending the individual tyranid to a loc surrounding the target
    {
        int position;  // tyranids position in the list
        int listCount; // count of tyranids in the list
        GameObject target;  // target marine

        if (lowArmor_one.Contains(tyranid))
        {
            position = lowArmor_one.IndexOf(tyranid);
            listCount = lowArmor_one.Count;
            target = target_one;

            // The checks are separate ifs, so a tyranid held in more than one list gets one
            // surround call per list, and the last call sets its final destination.
            tyAISO.SurroundTarget(tyranid, target, position, listCount);
        }
        if (lowArmor_two.Contains(tyranid))
        {
            position = lowArmor_two.IndexOf(tyranid);
            listCount = lowArmor_two.Count;
            target = target_two;

            tyAISO.SurroundTarget(tyranid, target, position, listCount);
        }
        if (lowArmor_three.Contains(tyranid))
        {
            position = lowArmor_three.IndexOf(tyranid);
            listCount = lowArmor_three.Count;
            target = target_three;

            tyAISO.SurroundTarget(tyranid, target, position, listCount);
        }
        // The combat loop is resumed even if the tyranid is in no list, so the coroutine waiting
        // on it never stalls.
        tyranid.GetComponentInChildren<NonSynapse_Behavior>().ResumeCombatLoop();
    }

    /// <summary>
    /// The list name must be exactly "one", "two" or "three"; any other string is ignored, and no
    /// duplicate check is made.
    /// </summary>
    public void AddToList(GameObject tyranid, string list)  // add the tyranid to the specified list
    {
        if (list == "one")
        {
            lowArmor_one.Add(tyranid);
        }
        if (list == "two")
        {
            lowArmor_two.Add(tyranid);
        }
        if (list == "three")
        {
            lowArmor_three.Add(tyranid);
        }
    }

    /// <summary>
    /// All slots start empty and ready at the start of each combat.
    /// </summary>
    public void OnCombatBegin()  // resets the class at the start of combat
    {
        lowArmor_one.Clear();
        lowArmor_two.Clear();
        lowArmor_three.Clear();
        lowOneReady = true;
        lowTwoReady = true;
        lowThreeReady = true;
    }

    public void SetTargetMarine(GameObject marine, string list)  // set the targeted marine
    {                                                         // for the specified list
        if (list == "one")
        {
            target_one = marine;
        }
        if (list == "two")
        {
            target_two = marine;
        }
        if (list == "three")
        {
            target_three = marine;
        }
    }

    /// <summary>
    /// When the dead marine is one of the targets, that slot is emptied and reopened so a new
    /// target can be chosen; the tyranids in it lose their group.
    /// </summary>
    public void ClearTargetMarine(GameObject marine)  // this method clears the targeted marine if
    {                                             // it is dead and allows for a new one to be chosen
        if (marine == target_one)
        {
            target_one = null;
            lowArmor_one.Clear();
            lowOneReady = true;
        }
        if (marine == target_two)
        {
            target_two = null;
            lowArmor_two.Clear();
            lowTwoReady = true;
        }
        if (marine == target_three)
        {
            target_three = null;
            lowArmor_three.Clear();
            lowThreeReady = true;
        }
    }

    /// <summary>
    /// The type argument is not used here.
    /// </summary>
    public void DeadTyranidCheck(GameObject tyranid, int type)  // method for checking if a dead tyranid was assigned to the
    {                                                           // order and removing it from the respective lists if so
        if (lowArmor_one.Contains(tyranid))
            lowArmor_one.Remove(tyranid);
        if (lowArmor_two.Contains(tyranid))
            lowArmor_two.Remove(tyranid);
        if (lowArmor_three.Contains(tyranid))
            lowArmor_three.Remove(tyranid);
        // Runs after every removal, so any slot left with no tyranids is reset, including slots
        // that were never filled.
        AllTyranidsDead();
    }

    /// <summary>
    /// An empty list also means a slot that was never assigned, so any empty slot is cleared and
    /// marked ready.
    /// </summary>
    void AllTyranidsDead()  // method to clear the target marine object if all tyranids
    {                       // assigned to it are dead and reset bools
        if (lowArmor_one.Count == 0)
        {
            target_one = null;
            lowArmor_one.Clear();
            lowOneReady = true;
        }
        if (lowArmor_two.Count == 0)
        {
            target_two = null;
            lowArmor_two.Clear();
            lowTwoReady = true;
        }
        if (lowArmor_three.Count == 0)
        {
            target_three = null;
            lowArmor_three.Clear();
            lowThreeReady = true;
        }
    }

    /// <summary>
    /// Marks a slot as taken so no further targets go to it until it is cleared.
    /// </summary>
    public void SetListFalse(string list)  // turns the specified list bool off if full
    {
        if (list == "one")
        {
            lowOneReady = false;
        }
        if (list == "two")
        {
            lowTwoReady = false;
        }
        if (list == "three")
        {
            lowThreeReady = false;
        }
    }
}
