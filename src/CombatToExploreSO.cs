/*
 * Switches marines out of combat: it turns off their FindTargets component, disables the scene's
 * Combat_Manager, clears combat targets and state flags, and sends non-moving marines back to
 * idle. Each public method works on its own, so the order in which they run is set by the caller.
 * The marine loops all read the same unitList asset.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/States/Combat to Explore SO")]
public class CombatToExploreSO : ScriptableObject
{
    private GameObject combatManager;
    [SerializeField] private ListSO unitList;
    [SerializeField] private StopMovingSO stopMoving;
    /// <summary>
    /// One payload object is reused for every raise in ReturnToIdle; mover and angle are
    /// overwritten per marine, so a listener that keeps the object sees only the last values.
    /// </summary>
    private MovementEventData moveData;

    public IdleAnim_GE idleAnimGE;

    /// <summary>
    /// Find runs when the asset loads, and may run before the scene holding "Combat Manager"
    /// exists; EndCombatManager finds it again while the cached reference is null or destroyed.
    /// </summary>
    void OnEnable()
    {
        combatManager = GameObject.Find("Combat Manager");
        moveData = new MovementEventData();
    }

    public void DisableCombatScripts(GameObject marine)
    {
        // Throws if the marine has no FindTargets on itself or its children.
        marine.GetComponentInChildren<FindTargets>().enabled = false;
    }

    public void EndCombatManager()
    {
        if (combatManager == null)
        {
            combatManager = GameObject.Find("Combat Manager");
        }
        // Disabling the component stops its Update calls without destroying it.
        combatManager.GetComponent<Combat_Manager>().enabled = false;
    }

    public void ReturnToIdle()
    {
        foreach (GameObject marine in unitList.gameObjectList)
        {
            // Marines still moving are skipped; only stationary ones get the idle event.
            if (!marine.GetComponent<MarineStates>().GetStateMoving())
            {
                moveData.mover = marine;
                // The angle comes from StopMovingSO, which holds 135 until SetAngle stores another
                // value and returns 0 for names it does not know.
                moveData.angle = stopMoving.GetAngle(marine.name);
                idleAnimGE.Raise(moveData);
            }
        }
    }

    public void ResetBools()
    {
        foreach (GameObject marine in unitList.gameObjectList)
        {
            marine.GetComponent<MarineStates>().ResetBoolsToExplore();
        }
    }

    public void ResetTarget()
    {
        foreach (GameObject marine in unitList.gameObjectList)
        {
            // Throws for a marine with no Combat_Marines on itself or its children.
            marine.GetComponentInChildren<Combat_Marines>().NullTargetOnMove();
        }
    }
}
