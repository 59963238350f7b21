/*
 * Moves a marine toward its attack target until it is in weapon range. It works out the facing
 * angle and a destination, then raises the moving event; a melee marine in a selection of more
 * than one gets a surround spot from MovingSO and is flagged as in a special move, while any other
 * marine gets a stopping point from its weapon range.
 */
using UnityEngine;
using static Combat_Manager;

public class AttackMove : MonoBehaviour
{
    [SerializeField] private GameObject marine;
    [SerializeField] private Combat_Marines combatMarines;
    [SerializeField] private UtilitiesSO utils;
    [SerializeField] private ListSO unitsSelected;
    [SerializeField] private MovingSO moveSO;
    [SerializeField] private Loadout loadout;
    public MovingAnim_GE move;
    private MovementEventData moveData;
    private MarineStates marineStates;

    public void AttackMoveMethod()
    {
        moveData = new MovementEventData();
        marineStates = marine.GetComponent<MarineStates>();
        marineStates.SetDodgingFalse();

        // Read for every weapon; for grenades it is used only if the melee branch below is taken.
        GameObject target = combatMarines.GetTargetObj();
        Vector2 marinePos = (Vector2)marine.transform.position;
        Vector2 targetPos;
        // "Grenade" weapons aim at the stored grenade location instead of the target.
        if (loadout.weaponData.weaponType == "Grenade")
        {
            targetPos = combatMarines.GetGrenadeTargetLoc();
        }
        else
        {
            targetPos = (Vector2)target.transform.position;
        }

        moveData.mover = marine;
        moveData.moverPos = marinePos;
        moveData.angle = utils.moveDir(marinePos, targetPos);

        if (loadout.weaponData.weaponType == "Melee" && unitsSelected.gameObjectList.Count > 1)
        {
            moveData.targetLoc = (Vector2)moveSO.SurroundTarget(marine, target);
            // While this flag is set, AnimEvents_Marines.DodgeAttackAnimCall skips the dodge.
            marineStates.SetSpecMoveTrue();
        }
        else
        {
            // AttackMoveCalc is given the weapon range to place the stopping point.
            moveData.targetLoc = utils.AttackMoveCalc(marinePos, targetPos, loadout.weaponData.range);
        }

        move.Raise(moveData);
    }
}
