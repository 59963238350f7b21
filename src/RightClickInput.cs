using UnityEngine;

public class RightClickInput : MonoBehaviour {

    //Disclaimer: The methods Right-Click Move creates RTS Combat Events.
    //Some methods create a broad types of GameEvent
    //All other handling comes from other scripts.

    [SerializeField] ListSO unitsSelected;
    [SerializeField] UtilitiesSO utils;
    public RightClickMove_GE rcMove;
    public RightClickAttack_GE rcAttack;
    public MovingAnim_GE movingAnim;
    public HyperfragDraw_GE hyperFragDraw;
    public DoorRC_GE doorRC;
    public SceneryRC_GE sceneryGE;

    /// <summary>
    /// One MovementEventData instance is reused and overwritten for every raise, so listeners must
    /// read its fields during Raise and not keep the reference.
    /// </summary>
    private MovementEventData moveData;
    private AttackEventData attackData;

    private void Start () {
        moveData = new MovementEventData();
        attackData = new AttackEventData();
    }

    /// <summary>
    /// Send event data when player right-clicks an empty space in the environment to move a single character.
    /// </summary>
    /// <param name="ray"></param>
    public void GroundClickSingleMarine (Vector2 ray) {

        SendSingleMoveData(ray);
    }

    public void TyranidClickSingleMarine (GameObject tyranid) {

        // Uses only the first selected unit; an empty selection throws here.
        attackData.attacker = unitsSelected.gameObjectList[0];
        attackData.attackerPos = attackData.attacker.transform.position;
        attackData.target = tyranid;
        attackData.targetLoc = attackData.target.transform.position;
        attackData.angle = utils.moveDir(
            attackData.attackerPos,
            attackData.targetLoc
        );

        // The extra hyperfrag event fires only for this named unit carrying this weapon type, and
        // it is raised before the attack event.
        if (attackData.attacker.name == "Gesen" &&
            attackData.attacker.GetComponentInChildren<Loadout>().weaponData.weaponType == "WO2") {
            hyperFragDraw.Raise(tyranid);
        }

        rcAttack.Raise(attackData);
    }

    /// <summary>
    /// When player right-clicks a door as a single marine moves, this method
    /// will send the single marine to the door's first approach slot.
    /// Then it will send an event to make the door open.
    /// </summary>
    /// <param name="door"></param>
    public void DoorClickSingleMarine (GameObject door) {

        ApproachDoorInFormation dAprch = door.GetComponent<ApproachDoorInFormation>();
        Vector2 doorPos = door.transform.position;

        // Slot 1 offset is used because a lone marine takes the first approach slot.
        Vector2 finalDest = doorPos + dAprch.GetOffset(1);

        moveData.mover = unitsSelected.gameObjectList[0];
        moveData.moverPos = moveData.mover.transform.position;
        moveData.targetLoc = finalDest;
        moveData.angle = utils.moveDir(
            moveData.moverPos,
            moveData.targetLoc
        );

        moveData.listener = unitsSelected.gameObjectList[0];
            
        // Order matters: the move and animation events go out before the door event, all using the
        // same filled moveData.
        rcMove.Raise(moveData);
        movingAnim.Raise(moveData);
        doorRC.Raise(door);
    }

    /// <summary>
    /// When player right-clicks a door as formation moves, this method will send
    /// each marine a destination that corresponds with the marine's current slot number.
    /// Then it will send an event to make the door open.
    /// </summary>
    /// <param name="door"></param>
    public void DoorClickMultipleMarine (GameObject door) {

        ApproachDoorInFormation dAprch = door.GetComponent<ApproachDoorInFormation>();
        Vector2 doorPos = door.transform.position;

        // Each marine's slot number picks its own approach offset, so two marines sharing a slot
        // get the same destination.
        foreach (GameObject marine in unitsSelected.gameObjectList) {
            
            int slot = marine.GetComponent<WhoAmI>().SlotPosition();
            Vector2 finalDest = doorPos + dAprch.GetOffset(slot);

            moveData.mover = marine;
            moveData.moverPos = moveData.mover.transform.position;
            moveData.targetLoc = finalDest;
            moveData.angle = utils.moveDir(
                moveData.moverPos,
                moveData.targetLoc
            );

            moveData.listener = marine;
            
            rcMove.Raise(moveData);
            movingAnim.Raise(moveData);
            // The door event is raised once per selected marine, not once per click.
            doorRC.Raise(door);

        }
    }

    public void SceneryClickSingleMarine (GameObject scenery) {

        ApproachScenery sAprch = scenery.GetComponent<ApproachScenery>();
        Vector2 sceneryPos = scenery.transform.position;

        // A lone marine uses slot 1; any slot outside 1 to 5 would give a zero offset and send the
        // marine to the scenery's centre.
        Vector2 finalDest = sceneryPos + sAprch.SceneryOffset(1);

        moveData.mover = unitsSelected.gameObjectList[0];
        moveData.moverPos = moveData.mover.transform.position;
        moveData.targetLoc = finalDest;
        moveData.angle = utils.moveDir(
            moveData.moverPos,
            moveData.targetLoc
        );

        moveData.listener = unitsSelected.gameObjectList[0];
            
        rcMove.Raise(moveData);
        movingAnim.Raise(moveData);
        sceneryGE.Raise(scenery);
    }

    public void SceneryClickMultipleMarine (GameObject scenery) {

        ApproachScenery sAprch = scenery.GetComponent<ApproachScenery>() ;
        Vector2 sceneryPos = scenery.transform.position;

        foreach (GameObject marine in unitsSelected.gameObjectList) {

            int slot = marine.GetComponent<WhoAmI>().SlotPosition();
            Vector2 finalDest = sceneryPos + sAprch.SceneryOffset(slot);

            moveData.mover = marine;
            moveData.moverPos = moveData.mover.transform.position;
            moveData.targetLoc = finalDest;
            moveData.angle = utils.moveDir(
                moveData.moverPos,
                moveData.targetLoc
            );

            moveData.listener = marine;
            
            rcMove.Raise(moveData);
            movingAnim.Raise(moveData);
            // The scenery event is raised once per marine, as the door event is.
            sceneryGE.Raise(scenery);

        }
    }

    /// <summary>
    /// Unlike the single-marine path, this never raises the hyperfrag draw event.
    /// </summary>
    public void TyranidClickMultipleMarine (GameObject tyranid) {

        foreach (GameObject marine in unitsSelected.gameObjectList) {

            attackData.attacker = marine;
            attackData.attackerPos = marine.transform.position;
            attackData.target = tyranid;
            attackData.targetLoc = attackData.target.transform.position;
            attackData.angle = utils.moveDir(
                attackData.attackerPos,
                attackData.targetLoc
            );

            rcAttack.Raise(attackData);
        }
    }

    /// <summary>
    /// Pass along move data to RTS Combat Movement Manager.
    /// </summary>
    /// <param name="ray"></param>
    private void SendSingleMoveData (Vector2 ray) {

        moveData.targetLoc = ray;
        moveData.mover = unitsSelected.gameObjectList[0];
        moveData.moverPos = moveData.mover.transform.position;
        moveData.angle = utils.moveDir(
            moveData.moverPos,
            moveData.targetLoc
        );

        moveData.listener = unitsSelected.gameObjectList[0];
            
        rcMove.Raise(moveData);
        movingAnim.Raise(moveData);
    }

    /// <summary>
    /// Same as SendSingleMoveData but for a given marine.
    /// </summary>
    private void SendMultipleMoveData (Vector2 ray, GameObject marine) {

        moveData.targetLoc = ray;
        moveData.mover = marine;
        moveData.moverPos = moveData.mover.transform.position;
        moveData.angle = utils.moveDir(
            moveData.moverPos,
            moveData.targetLoc
        );

        moveData.listener = marine;
            
        rcMove.Raise(moveData);
        movingAnim.Raise(moveData);
    }
}
