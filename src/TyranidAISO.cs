/*
 * Directs tyranid group attacks on a single marine and chooses which marine to target. Each
 * maneuver gets a coordination component from the combat manager singleton, reserves a slot key
 * and sets its target marine, then recruits tyranids from a ListSO, sorts them by distance and
 * gives the nearest few an order string and a place in that component's list. Most positions are
 * handed out by raising the surround game event with attacker, target and location. The carnifex
 * in CarnifexPen instead gets its location set directly on its NonSynapse_Behavior. The targeting
 * methods read the marine ListSOs and return one marine: a random one, the nearest, the one with
 * the largest mean distance from the others, or the one with the lowest armor.
 */
using Pathfinding;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// This file contains what the tyranids do when attacking the space marines: recruiting
/// available tyranids, giving them their orders and surrounding the targeted marine.
/// </summary>

[CreateAssetMenu(menuName = "Scriptable Objects/Tyranids/Combat/Tyranid AI SO")]
public class TyranidAISO : ScriptableObject
{
    /// <summary>
    /// Marine lists. Every targeting method reads unitList; AttackRandomMarine and
    /// AttackNearestMarine also draw from specDutyList.
    /// </summary>
    [SerializeField] private ListSO unitList, specDutyList;
    /// <summary>
    /// Tyranid pools for recruitment: tyranidList feeds AssassinateManuever, and the other three
    /// each feed their matching Recruit method.
    /// </summary>
    [SerializeField] private ListSO tyranidList,  hormagauntList, 
        termagantList, carnifexList;
    /// <summary>
    /// Supplies distances, move direction, circle positions and attack-move points, so every
    /// maneuver and recruiter depends on it being assigned.
    /// </summary>
    [SerializeField] private UtilitiesSO utils;
    [SerializeField] AnimationSO animsTy;

    /// <summary>
    /// Reassigned from Combat_Manager.Instance at the start of each maneuver rather than kept from
    /// an earlier call.
    /// </summary>
    Combat_Manager combatManager;

    // surrounding events stuff
    public Surround_GE surroundGE;

    /// <summary>
    /// Sends up to five hormagaunts and up to three termagants at the marine, and each group is
    /// spaced on its own circle.
    /// </summary>
    public void LowArmorAttackManuever(GameObject marine)
    {
        // Captured once, so every recruit's distance is measured against where the marine stood
        // when the order was given.
        Vector2 targetPos = marine.transform.position;
        

        combatManager = Combat_Manager.Instance;
        LowArmorAttack lowA = combatManager.GetComponentInChildren<LowArmorAttack>();
        // The slot key returned here is passed to every later call on lowA, so all recruits of
        // this maneuver land in the same list.
        string whichLowA = lowA.WhichLowArmorAvailable();
        lowA.SetListFalse(whichLowA);
        lowA.SetTargetMarine(marine, whichLowA);
        
        // call tyranids in and check if they are available, wouldn't be available if they 
        // are already doing an order
        var recruitHormagaunts = RecruitHormagaunts(targetPos);
        // The recruiters return null only when their source list is empty. An empty dictionary
        // means every unit in the list already had orders.
        var recruitTermagants = RecruitTermagants(targetPos);

        // Sorting by ascending distance lets the loop visit the nearest idle hormagaunts first.
        // The ?. leaves the result null when the recruiter returned null.
        var sortedNearestHormagaunts =
            recruitHormagaunts?.OrderBy(kv => kv.Value)
                 .ToDictionary(kv => kv.Key, kv => kv.Value);

        var sortedNearestTermagaunts =
            recruitTermagants != null
            ? recruitTermagants.OrderBy(kv => kv.Value)
                    .ToDictionary(kv => kv.Key, kv => kv.Value)
            : null;

        // Slot numbers start at 1 and are passed on as the position index around the circle.
        int positionHormagaunt = 1;
        int positionTermaunt = 1;
        if (sortedNearestHormagaunts != null)
        {
            foreach (var kvTyranid in sortedNearestHormagaunts)
            {
                GameObject tyranid = kvTyranid.Key;

                Tyranid_States hormS = tyranid.GetComponent<Tyranid_States>();
                hormS.SetOrders("Low Armor Attack");
                hormS.SetHasOrdersTrue();
                lowA.AddToList(tyranid, whichLowA);
                // surround the target that they are going to kill
                SurroundTarget(tyranid, marine, positionHormagaunt, 5);
                positionHormagaunt++;
                // The counter is checked after assigning, so exactly five hormagaunts are ordered
                // when at least five were recruited. With fewer, the fixed count of 5 is still
                // passed to SurroundTarget.
                if (positionHormagaunt > 5)
                {
                    break;
                }
            }
        }

        if (sortedNearestTermagaunts != null)
        {
            foreach (var kvTyranid in sortedNearestTermagaunts)
            {
                GameObject tyranid = kvTyranid.Key;

                Tyranid_States termS = tyranid.GetComponent<Tyranid_States>();
                termS.SetOrders("Low Armor Attack");
                termS.SetHasOrdersTrue();
                lowA.AddToList(tyranid, whichLowA);
                // surround the target that they are going to kill
                SurroundTarget(tyranid, marine, positionTermaunt, 3);
                positionTermaunt++;
                // Termagants use their own counter and a count of 3, so their slots are
                // independent of the hormagaunt slots.
                if (positionTermaunt > 3)
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Pins the marine with the nearest idle carnifex and up to five hormagaunts placed on an arc
    /// around the marine.
    /// </summary>
    public void CarnifexPen(GameObject marine)
    {
        Vector2 targetPos = marine.transform.position;

        GameObject firstConstraint = null;
        combatManager = Combat_Manager.Instance;

        CarnifexPen penC = combatManager.GetComponentInChildren<CarnifexPen>();
        // The slot is reserved and targeted before recruiting, so this setup has already happened
        // even when the method returns early for lack of a carnifex.
        string whichC = penC.WhichCPenAvailable();
        penC.SetListFalse(whichC);
        penC.SetTargetMarine(marine, whichC);

        // Hormagaunts are gathered now but are only given orders once a carnifex has been
        // assigned.
        var recruitHormagaunts = RecruitHormagaunts(targetPos);
        var recruitCarnifex = RecruitCarnifex(targetPos);
        var sortedNearestCarnifex = recruitCarnifex?.OrderBy(kv => kv.Value)
                 .ToDictionary(kv => kv.Key, kv => kv.Value);


        // A null dictionary (no carnifexes at all) and an empty one (every carnifex already has
        // orders) both end the maneuver.
        if(sortedNearestCarnifex != null && sortedNearestCarnifex.Count > 0)
        {
            // After the sort, First() is the nearest idle carnifex.
            var firstPen = sortedNearestCarnifex.First();
            firstConstraint = firstPen.Key;
            Tyranid_States carS = firstConstraint.GetComponent<Tyranid_States>();
            carS.SetOrders("Carnifex Pen");
            carS.SetHasOrdersTrue();
            penC.AddToList(firstConstraint, whichC);
        }
        else
        {
            return;
        }

        Vector2 firstTargetPos = firstConstraint.transform.position;
        int attackRange = firstConstraint.GetComponent<BioformType>().GetAttackRange();
        // AttackMoveCalc gets the carnifex's position, the marine's position and the carnifex's
        // attack range, and its result becomes the carnifex's surround location.
        Vector2 firstTargetWhenOffScreen = utils.AttackMoveCalc(firstTargetPos, targetPos, attackRange);

        // The carnifex is steered through its NonSynapse_Behavior directly, not through the
        // surround event the hormagaunts use.
        NonSynapse_Behavior moveBehavior = firstConstraint.GetComponentInChildren<NonSynapse_Behavior>();
        moveBehavior.SetSurroundLocation(firstTargetWhenOffScreen);
        moveBehavior.SetTargetMarine(marine);

        var sortedNearestHormagaunts =
            recruitHormagaunts?.OrderBy(kv => kv.Value)
                 .ToDictionary(kv => kv.Key, kv => kv.Value);

        
        if (sortedNearestHormagaunts != null)
        {
            int positionHormagaunt = 1;
            foreach (var kvTyranid in sortedNearestHormagaunts)
            {
                GameObject tyranid = kvTyranid.Key;

                Tyranid_States hormS = tyranid.GetComponent<Tyranid_States>();
                hormS.SetOrders("Carnifex Pen");
                hormS.SetHasOrdersTrue();
                penC.AddToList(tyranid, whichC);
                // SurroundArc takes no attacker count, so the spacing is a fixed 54 degrees per
                // slot whatever the number recruited.
                SurroundArc(tyranid, marine, positionHormagaunt);
                positionHormagaunt++;
                if (positionHormagaunt > 5)
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Sends up to seven hormagaunts at the marine on a seven-slot circle. Unlike the other
    /// maneuvers, AloneInTheDark is used here with one list and no slot key.
    /// </summary>
    public void AloneInTheDarkManuever(GameObject marine)
    {
        Vector2 targetPos = marine.transform.position;

        combatManager = Combat_Manager.Instance;

        AloneInTheDark aloneInTheDark = combatManager.GetComponentInChildren<AloneInTheDark>();
        aloneInTheDark.SetListFalse();
        aloneInTheDark.SetTargetMarine(marine);

        var recruitHormagaunts = RecruitHormagaunts(targetPos);


        var sortedNearestHormagaunts =
           recruitHormagaunts?.OrderBy(kv => kv.Value)
                .ToDictionary(kv => kv.Key, kv => kv.Value);

        if (sortedNearestHormagaunts != null)
        {
            int positionHormagaunt = 1;
            foreach (var kvTyranid in sortedNearestHormagaunts)
            {
                GameObject tyranid = kvTyranid.Key;

                Tyranid_States hormS = tyranid.GetComponent<Tyranid_States>();
                hormS.SetOrders("Alone in the Dark");
                hormS.SetHasOrdersTrue();
                aloneInTheDark.AddToList(tyranid);
                SurroundTarget(tyranid, marine, positionHormagaunt, 7);
                positionHormagaunt++;
                if (positionHormagaunt > 7)
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Assigns up to seven tyranids of any kind, taking them from other orders if needed.
    /// </summary>
    public void AssassinateManuever(GameObject marine)
    {
        Vector2 targetPos = marine.transform.position;


        combatManager = Combat_Manager.Instance;
        Assassinate assassinate = combatManager.GetComponentInChildren<Assassinate>();
        string whichAss = assassinate.WhichAssassinateAvailable();
        assassinate.SetListFalse(whichAss);
        assassinate.SetTargetMarine(marine, whichAss);

        // RecruitTyranids clears every order other than Assassinate, so units busy with another
        // maneuver are pulled in here.
        var recruitTyranids = RecruitTyranids(targetPos);


        var sortedNearestTyranids =
           recruitTyranids?.OrderBy(kv => kv.Value)
                .ToDictionary(kv => kv.Key, kv => kv.Value);

        if (sortedNearestTyranids != null)
        {
            int attackersCount;
            int positionHormagaunt = 1;
            
            foreach (var kvTyranid in sortedNearestTyranids)
            {
                GameObject tyranid = kvTyranid.Key;

                Tyranid_States tyranidS = tyranid.GetComponent<Tyranid_States>();
                tyranidS.SetOrders("Assassinate");
                tyranidS.SetHasOrdersTrue();
                assassinate.AddToList(tyranid, whichAss);
                // attackersCount is min(count, 7). With 4 recruits the circle is split four ways;
                // with 12 it is split seven ways and the loop stops after seven.
                if(sortedNearestTyranids.Count < 7)
                {
                    attackersCount = sortedNearestTyranids.Count;
                }
                else
                {
                    attackersCount = 7;
                }
                SurroundTarget(tyranid, marine, positionHormagaunt, attackersCount);
                positionHormagaunt++;
                if (positionHormagaunt > 7)
                {
                    break;
                }
            }
        }
    }
    // recruits tyranids depending on what role they play, paired with their distance
    // to the targeted marine.
    private Dictionary<GameObject, float> RecruitHormagaunts(Vector2 targetPos)
    {
        if (hormagauntList.gameObjectList.Count > 0)
        {
            Dictionary<GameObject, float> sortedHormagaunts = new Dictionary<GameObject, float>();

            foreach (var hormagaunt in hormagauntList.gameObjectList)
            {
                // Units with orders are skipped, so a hormagaunt serves only one maneuver until
                // its orders are cleared, as RecruitTyranids does.
                if (!hormagaunt.GetComponent<Tyranid_States>().GetHasOrders())
                {
                    float distToTarget = utils.DistanceToTarget(hormagaunt.transform.position, targetPos);
                    // Add throws if the same GameObject appears twice in hormagauntList.
                    sortedHormagaunts.Add(hormagaunt, distToTarget);
                }
            }
            return sortedHormagaunts;
        }
        return null;
    }
    private Dictionary<GameObject, float> RecruitTermagants(Vector2 targetPos)
    {
        if (termagantList.gameObjectList.Count > 0)
        {
            Dictionary<GameObject, float> sortedTermagants = new Dictionary<GameObject, float>();

            foreach (var termagant in termagantList.gameObjectList)
            {
                if (!termagant.GetComponent<Tyranid_States>().GetHasOrders())
                {
                    float distToTarget = utils.DistanceToTarget(termagant.transform.position, targetPos);
                    sortedTermagants.Add(termagant, distToTarget);
                }
            }
            return sortedTermagants;
        }
        return null;
    }

    /// <summary>
    /// Uses the same idle filter as the other recruiters, applied to carnifexList.
    /// </summary>
    private Dictionary<GameObject, float> RecruitCarnifex(Vector2 targetPos)
    {
        if (carnifexList.gameObjectList.Count > 0)
        {
            Dictionary<GameObject, float> sortedCarnifex = new Dictionary<GameObject, float>();

            foreach (var carnifex in carnifexList.gameObjectList)
            {
                if (!carnifex.GetComponent<Tyranid_States>().GetHasOrders())
                {
                    float distToTarget = utils.DistanceToTarget(carnifex.transform.position, targetPos);
                    sortedCarnifex.Add(carnifex, distToTarget);
                }
            }
            return sortedCarnifex;
        }
        return null;
    }

    private Dictionary<GameObject, float> RecruitTyranids(Vector2 targetPos)
    {
        if (tyranidList.gameObjectList.Count > 0)
        {
            Dictionary<GameObject, float> sortedTyranids = new Dictionary<GameObject, float>();

            foreach (var tyranid in tyranidList.gameObjectList)
            {
                Tyranid_States state = tyranid.GetComponent<Tyranid_States>();
                // Takes every tyranid except those already on an Assassinate order; any other
                // order is cleared before the unit is added.
                if (!state.GetHasOrders() || state.GetOrders() != "Assassinate")
                {
                    // Orders are reset for every listed unit, but AssassinateManuever gives new
                    // orders to the nearest seven only, so the rest are left without orders.
                    state.SetHasOrdersFalse();
                    state.SetOrders("");
                    float distToTarget = utils.DistanceToTarget(tyranid.transform.position, targetPos);
                    sortedTyranids.Add(tyranid, distToTarget);
                }
            }
            return sortedTyranids;
        }
        return null;
    }

    /// <summary>
    /// Turns pathfinding back on and makes the body dynamic so physics moves it. It then sets the
    /// AIPath destination and plays the move animation facing the destination. type is passed
    /// straight to MoveTyranids.
    /// </summary>
    public void MoveToPosition(GameObject tyranid, Vector2 targetLoc, int type)
    {
        AIPath movement = tyranid.GetComponent<AIPath>();
        Rigidbody2D rb = tyranid.GetComponent<Rigidbody2D>();

        movement.enabled = true;
        rb.bodyType = RigidbodyType2D.Dynamic;

        movement.destination = targetLoc;

        float dir = utils.moveDir(tyranid.transform.position, targetLoc);
        animsTy.MoveTyranids(tyranid, dir, type);
        
    }

    public void SurroundTarget(GameObject tyranid, GameObject target, int position, int numAttackers)
    {
        SurroundEventData surround = new SurroundEventData();

        // The slot point is taken from the marine's position at call time, and the event carries
        // that fixed point, not a link that follows the marine.
        Vector3 targetLoc = utils.LocationsAroundACircle(target.transform.position, position, numAttackers);

        surround.attacker = tyranid;
        surround.target = target;
        surround.location = targetLoc;

        // Raising the event hands attacker, target and location to whatever listens on surroundGE;
        // nothing is moved here.
        surroundGE.Raise(surround);
    }

    public void SurroundArc(GameObject tyranid, GameObject target, int position)
    {
        SurroundEventData surround = new SurroundEventData();

        // Slots 1 to 5 give 99, 153, 207, 261 and 315 degrees. That is a 216-degree
        // counterclockwise arc starting just left of straight up, which leaves a 144-degree gap
        // around the +x side.
        float degreesApart = 45f + 54f * position;

        // Every arc slot is 1.9 units from the marine's position.
        Vector3 direction = Vector2.right * 1.9f;

        direction = Quaternion.Euler(0, 0, degreesApart) * direction;
        Vector3 targetLoc = target.transform.position + direction;

        surround.attacker = tyranid;
        surround.target = target;
        surround.location = targetLoc;

        surroundGE.Raise(surround);
    }

    /// <summary>
    /// Picks from marines in both unit lists. Random.Range with int arguments excludes the maximum,
    /// so the index stays within 0 to Count - 1. Returns null when both lists are empty.
    /// </summary>
    public GameObject AttackRandomMarine()
    {
        // Copying into a new list lets specDutyList be appended without changing either ListSO,
        // and the Clear below only empties the copy.
        List<GameObject> units = new List<GameObject>(unitList.gameObjectList);
        units.AddRange(specDutyList.gameObjectList);

        int max = units.Count;
        int selectedMarine = Random.Range(0, max);
        GameObject targetMarine = max > 0 ? units[selectedMarine] : null;
        units.Clear();
        return targetMarine;
    }

    public GameObject AttackNearestMarine(Vector2 tyranidPos)
    {
        GameObject targetMarine = null;
        // leastDistance holds a squared distance. Comparing squared values picks the same nearest
        // marine without taking a square root.
        float leastDistance = Mathf.Infinity;
        // go through all marines and the distance to them,
        // choose the unit in each iteration that is the least distance.

        List<GameObject> units = new List<GameObject>(unitList.gameObjectList);
        units.AddRange(specDutyList.gameObjectList);

        Vector2 distance;
        float sqrDistanceToTarget;
        // Because the comparison is strict, ties keep the earlier marine. With both lists empty
        // the loop never runs and null is returned.
        foreach (var unit in units)
        {
            distance = (Vector2)unit.transform.position - tyranidPos;
            sqrDistanceToTarget = distance.sqrMagnitude;
            if (sqrDistanceToTarget < leastDistance)
            {
                targetMarine = unit;
                leastDistance = sqrDistanceToTarget;
            }
        }
        units.Clear();
        return targetMarine;
    }

    /// <summary>
    /// Only unitList marines are included, sorted nearest first.
    /// </summary>
    public Dictionary<GameObject, float> SortedMarineDictionary(GameObject tyranid)
    {
        Dictionary<GameObject, float> distances = new Dictionary<GameObject, float>();
        Vector2 tyranidPos = (Vector2)tyranid.transform.position;

        foreach (GameObject marine in unitList.gameObjectList)
        {
            // The ContainsKey check skips a marine listed twice, which Add would otherwise reject
            // with an exception.
            if (!distances.ContainsKey(marine))
            {
                float dist = utils.DistanceToTarget(tyranidPos, marine.transform.position);
                distances.Add(marine, dist);
            }
        }

        return distances.OrderBy(pair => pair.Value).
            ToDictionary(pair => pair.Key, pair => pair.Value);
    }

    /// <summary>
    /// Returns the unitList marine whose mean distance to all the other marines is largest. For
    /// marines at (0,0), (1,0) and (10,0) the means are 5.5, 5 and 9.5, so the marine at (10,0) is
    /// chosen.
    /// </summary>
    public GameObject AloneInTheDark()
    {
        if (unitList == null || unitList.gameObjectList.Count == 0)
        {
            return null; // Empty list
        }

        GameObject targetMarine = null;
        // Starting at float.MinValue ensures the first marine is taken, even a lone marine whose
        // mean is 0.
        float maxAverageDistance = float.MinValue;

        for (int i = 0; i < unitList.gameObjectList.Count; i++)
        {
            Vector3 currentObjectPosition = unitList.gameObjectList[i].transform.position;
            float totalDistance = 0;

            for (int j = 0; j < unitList.gameObjectList.Count; j++)
            {
                if (i != j)
                {
                    Vector3 otherObjectPosition = unitList.gameObjectList[j].transform.position;
                    float distance = Vector3.Distance(currentObjectPosition, otherObjectPosition);
                    totalDistance += distance;
                }
            }
 
            // Divides by the number of other marines, not by the total; a lone marine gets 0.
            float averageDistance = totalDistance / Mathf.Clamp(unitList.gameObjectList.Count - 1, 1, unitList.gameObjectList.Count);

            // The strict comparison keeps the first marine on ties.
            if (averageDistance > maxAverageDistance)
            {
                maxAverageDistance = averageDistance;
                targetMarine = unitList.gameObjectList[i];
            }
        }

        return targetMarine;
    }

    /// <summary>
    /// Runs the same pairwise mean as AloneInTheDark over unitList but returns the winning mean
    /// instead of the marine. Both methods compare every pair, so their cost grows with the square
    /// of the marine count.
    /// </summary>
    public float CalculateLargestAverageDistance()
    {
        if (unitList == null || unitList.gameObjectList.Count == 0)
        {
            // Returns 0 for an empty list, the same value a single marine produces.
            return 0; // Empty list
        }

        float maxAverageDistance = float.MinValue;

        for (int i = 0; i < unitList.gameObjectList.Count; i++)
        {
            Vector3 currentObjectPosition = unitList.gameObjectList[i].transform.position;
            float totalDistance = 0;

            for (int j = 0; j < unitList.gameObjectList.Count; j++)
            {
                if (i != j)
                {
                    Vector3 otherObjectPosition = unitList.gameObjectList[j].transform.position;
                    float distance = Vector3.Distance(currentObjectPosition, otherObjectPosition);
                    totalDistance += distance;
                }
            }

            float averageDistance = totalDistance / Mathf.Clamp(unitList.gameObjectList.Count - 1, 1, unitList.gameObjectList.Count);

            if (averageDistance > maxAverageDistance)
            {
                maxAverageDistance = averageDistance;
            }
        }

        return maxAverageDistance;
    }

    /// <summary>
    /// Picks the unitList marine with the smallest GetArmor value, keeping the first on ties, or
    /// returns null when the list is empty.
    /// </summary>
    public GameObject AttackLowArmorMarine()
    {
        GameObject lowestArmorMarine = null;
        int lowestArmorClass = int.MaxValue;

        foreach (var marine in unitList.gameObjectList)
        {
            // Armor is read with GetComponentInChildren, so each marine needs Armor_Marines on
            // itself or a child.
            int armorClass = marine.GetComponentInChildren<Armor_Marines>().GetArmor();
            if (armorClass < lowestArmorClass)
            {
                lowestArmorMarine = marine;
                lowestArmorClass = armorClass;
            }
        }
        return lowestArmorMarine;
    }
}
