/*
 * Lets the player right-drag to place and spin a formation of destination reticles, then sends
 * each selected marine to its own reticle on release. Update runs in three phases. On right-button
 * down over empty ground with more than one marine selected, old reticles are cleared and
 * GeneratePositions places a green reticle per slot around the click. While targetLoc differs from
 * origin, the reticles orbit the click to follow the mouse, and on button up each marine is sent
 * to its reticle and targetLoc is reset. Reticles are tied to marines only through the name
 * Slot<n>_greenReticleRotate, and none appear until SetActiveFormation sets a known formation
 * name.
 */
using System.Collections.Generic;
using UnityEngine;

public class Rotate_Formations : MonoBehaviour {

    //Disclaimer: the part of this code that creates RTS Combat Events for movement uses functions that are
    //stacked on top of each other in the editor (GameEvent has many GameEvent Listeners). But, the functions
    //called within Rotate Formations are specific for that RTS Combat Event.
    //Everything else uses general GameEvents with responses coming from other scripts.
   
    Camera myCam;

    /// <summary>
    /// Green reticles currently placed for the formation; every entry is orbited each frame while a
    /// drag is active.
    /// </summary>
    public List<GameObject> greenListRotate = new List<GameObject>();
    public GameObject reticlePrefab;
    /// <summary>
    /// Holds only the most recently created reticle and is overwritten on each ReticleGreenRotate
    /// call.
    /// </summary>
    [HideInInspector]
    public GameObject newReticle;

    /// <summary>
    /// World point of the right-click that anchors the formation and serves as the rotation pivot;
    /// a value equal to origin (zero) means no drag is in progress.
    /// </summary>
    Vector3 targetLoc;
    /// <summary>
    /// Mouse world position, refreshed at the start of every Update and compared with targetLoc to
    /// choose a rotation direction.
    /// </summary>
    Vector3 movement;
    Vector3 origin;

    /// <summary>
    /// One instance is reused for every marine, so after a release loop it holds the last marine's
    /// values.
    /// </summary>
    private MovementEventData moveData;

    //Raycast Layers
    LayerMask tyranidLayer;
    /// <summary>
    /// These fields store layer indices from NameToLayer, not bit masks; Update shifts them into a
    /// mask.
    /// </summary>
    LayerMask marineLayer;
    LayerMask nonpassableLayer;
    LayerMask interactableLayer;
    /// <summary>
    /// Set only on right-button down and kept across frames, so the drag and release checks use the
    /// result of that click.
    /// </summary>
    RaycastHit2D hit;

    public RightClickMove_GE rcMove;
    public MovingAnim_GE movingAnim;

    [SerializeField] ListSO unitList;
    [SerializeField] ListSO unitsSelected;
    [SerializeField] UtilitiesSO utilities;
    [SerializeField] ReticleSingleMarineSO reticleMarine;
    [SerializeField] StopMovingSO stopMoving;
    [SerializeField] GameStatesSO gameStates;

    /// <summary>
    /// Must equal "Double Line", "Pentagon" or "Pyramid" exactly for GeneratePositions to place
    /// anything.
    /// </summary>
    string activeFormation;

    void Start () {
        targetLoc.Set(0f, 0f, 0f);
        origin.Set(0f, 0f, 0f);
        myCam = Camera.main;
        moveData = new MovementEventData();

        tyranidLayer = LayerMask.NameToLayer("Tyranid");
        marineLayer = LayerMask.NameToLayer("Marine");
        nonpassableLayer = LayerMask.NameToLayer("Nonpassable");
        interactableLayer = LayerMask.NameToLayer("Interactable");
    }

    void Update () {
        
        movement = myCam.ScreenToWorldPoint(Input.mousePosition);

        // Every phase also checks gameStates.GetDialogue(), so right-clicks do nothing while
        // dialogue is open.
        if (Input.GetMouseButtonDown(1) && !gameStates.GetDialogue()) {

            Vector2 ray = myCam.ScreenToWorldPoint(Input.mousePosition);

            // Example: if Tyranid were layer 8 and Marine layer 9, their part of the mask would be
            // 256 | 512 = 768.
            int layerMask =
                1 << tyranidLayer |
                1 << marineLayer |
                1 << nonpassableLayer |
                1 << interactableLayer;

            // A zero direction makes this a point test at the click position, so hit is set only
            // when a collider on one of the four layers lies under the cursor.
            hit = Physics2D.Raycast(ray, Vector2.zero, Mathf.Infinity, layerMask);
        }

        //When mouse is first right-clicked: Find world position of mouse and make new formation.
        if (Input.GetMouseButtonDown(1) && unitsSelected.gameObjectList.Count > 1 && !hit && !gameStates.GetDialogue()) {
            
            // Runs only for group selections on empty ground, and clears each marine's reticles
            // from the previous order before new ones are made.
            foreach (GameObject marine in unitsSelected.gameObjectList) {

                int sP = marine.GetComponent<WhoAmI>().SlotPosition();

                reticleMarine.DestroyReticleRotateForm(marine.name);
                DestroyGreenReticleRotate(sP);
            }

            // Moving targetLoc away from origin lets the rotation check further down this same
            // Update begin orbiting.
            targetLoc = myCam.ScreenToWorldPoint(Input.mousePosition);
            GeneratePositions(targetLoc);
        }

        //While right-clicked, rotate the formation so one of the reticles always follows mouse.
        if (targetLoc != origin && movement != targetLoc && greenListRotate != null && !hit && !gameStates.GetDialogue()) {

            // Compares the signed coordinates, so the rotation direction follows the mouse in
            // every quadrant.
            float moveX = targetLoc.x - movement.x;
            float moveY = targetLoc.y - movement.y;

            // A mouse to the right of the anchor gives a negative moveX. Each branch also needs
            // |moveY| > 0.1, so with the mouse within 0.1 of the anchor's height or within 0.1
            // horizontally, nothing turns. Example: anchor (0,0) and mouse (-1,0.5) give moveX 1
            // and moveY -0.5, which takes the second branch.
            if (moveX < -0.1 && moveY < -0.1 || moveX < -0.1 && moveY > 0.1) {

                foreach (GameObject reticle in greenListRotate) {
                    // Orbits at 120 degrees per second about targetLoc; RotateAround also turns
                    // each reticle's own orientation.
                    reticle.transform.RotateAround(targetLoc, Vector3.back, 120 * Time.deltaTime);
                }
            }else if (moveX > 0.1 && moveY > 0.1 || moveX > 0.1 && moveY < -0.1) {

                foreach (GameObject reticle in greenListRotate) {
                    // Same rate about the opposite axis, turning the formation the other way.
                    reticle.transform.RotateAround(targetLoc, Vector3.forward, 120 * Time.deltaTime);
                }
            }
        }

        //When mouse is released, send formation info to each moving marine.
        if (Input.GetMouseButtonUp(1) && unitsSelected.gameObjectList.Count > 1 && !hit && !gameStates.GetDialogue()) {

            // Release phase for group selections on empty ground; hit still holds the result from
            // the button-down frame.
            foreach (GameObject marine in unitsSelected.gameObjectList) {

                int sNum = marine.GetComponent<WhoAmI>().SlotPosition();

                // Destroy is deferred until the end of the frame, so SendLocationData below can
                // still find this reticle by name and read its rotated position.
                DestroyGreenReticleRotate(sNum);
                SendLocationData(sNum, marine);
            }

            // Returning targetLoc to origin ends the rotation phase.
            targetLoc.Set(0f, 0f, 0f);

        }
    }

    /// <summary>
    /// Turns the rotated reticle for one slot into a move order. It raises the move and
    /// moving-animation events, then records the same angle and destination in stopMoving for that
    /// marine.
    /// </summary>
    void SendLocationData (int slotNum, GameObject marine) {

        // Lookup by name relies on the name given in ReticleGreenRotate; a slot with no reticle
        // gives null here, and that marine is not sent.
        GameObject slotReticle = GameObject.Find("Slot" + slotNum + "_greenReticleRotate");
        if (slotReticle == null) {
            return;
        }

        moveData.mover = marine;
        moveData.moverPos = marine.transform.position;
        moveData.targetLoc = slotReticle.transform.position;
        moveData.angle = utilities.moveDir(
            moveData.moverPos,
            moveData.targetLoc
        );
        rcMove.Raise(moveData);
        movingAnim.Raise(moveData);
        stopMoving.SetAngle(moveData.mover, moveData.angle);
        stopMoving.SetDestination(moveData.mover, moveData.targetLoc);
    }

    /// <summary>
    /// Places one green reticle per selected marine at targetLoc plus a fixed offset chosen by
    /// formation and slot number. Slots other than 1–5 and unmatched formation names get none. The
    /// parameter shadows the field of the same name.
    /// </summary>
    void GeneratePositions (Vector2 targetLoc) {

        // Double Line puts slots 1 and 2 at y 0 (x +1 and -1), slots 3 and 4 two units below, and
        // slot 5 at (1, -3.5). Example: a click at (4, 6) puts slot 5 at (5, 2.5).
        if (activeFormation == "Double Line") {

            foreach (GameObject marine in unitsSelected.gameObjectList) {

                int sNum = marine.GetComponent<WhoAmI>().SlotPosition();

                switch(sNum) {

                    case 4:

                        float x4 = -1f;
                        float y4 = -2f;
                        Vector2 newOffset4 = new Vector2(x4, y4);
                        Vector2 finalDestination4 = targetLoc + newOffset4;

                        ReticleGreenRotate(sNum, finalDestination4);

                        break;

                    case 1:

                        float x1 = 1f;
                        float y1 = 0f;
                        Vector2 newOffset1 = new Vector2(x1, y1);
                        Vector2 finalDestination1 = targetLoc + newOffset1;

                        ReticleGreenRotate(sNum, finalDestination1);

                        break;

                    case 3:

                        float x3 = 1f;
                        float y3 = -2f;
                        Vector2 newOffset3 = new Vector2(x3, y3);
                        Vector2 finalDestination3 = targetLoc + newOffset3;

                        ReticleGreenRotate(sNum, finalDestination3);

                        break;

                    case 5:

                        float x5 = 1f;
                        float y5 = -3.5f;
                        Vector2 newOffset5 = new Vector2(x5, y5);
                        Vector2 finalDestination5 = targetLoc + newOffset5;

                        ReticleGreenRotate(sNum, finalDestination5);

                        break;

                    case 2:

                        float x2 = -1f;
                        float y2 = 0f;
                        Vector2 newOffset2 = new Vector2(x2, y2);
                        Vector2 finalDestination2 = targetLoc + newOffset2;

                        ReticleGreenRotate(sNum, finalDestination2);

                        break;
                }
            }
        }

        // Pentagon puts slot 1 two above the click, slots 2 and 3 two to each side, and slots 4
        // and 5 at (±1, -2). Example: a click at (3, 4) puts slot 1 at (3, 6).
        if (activeFormation == "Pentagon") {

            foreach (GameObject marine in unitsSelected.gameObjectList) {

                int sNum = marine.GetComponent<WhoAmI>().SlotPosition();

                switch(sNum) {

                    case 4:

                        int x4 = 1;
                        int y4 = -2;
                        Vector2 newOffset4 = new Vector2(x4, y4);
                        Vector2 finalDestination4 = targetLoc + newOffset4;

                        ReticleGreenRotate(sNum, finalDestination4);

                        break;

                    case 1:

                        int x1 = 0;
                        int y1 = 2;
                        Vector2 newOffset1 = new Vector2(x1, y1);
                        Vector2 finalDestination1 = targetLoc + newOffset1;

                        ReticleGreenRotate(sNum, finalDestination1);

                        break;

                    case 3:

                        int x3 = 2;
                        int y3 = 0;
                        Vector2 newOffset3 = new Vector2(x3, y3);
                        Vector2 finalDestination3 = targetLoc + newOffset3;

                        ReticleGreenRotate(sNum, finalDestination3);

                        break;

                    case 5:

                        int x5 = -1;
                        int y5 = -2;
                        Vector2 newOffset5 = new Vector2(x5, y5);
                        Vector2 finalDestination5 = targetLoc + newOffset5;

                        ReticleGreenRotate(sNum, finalDestination5);

                        break;

                    case 2:

                        int x2 = -2;
                        int y2 = 0;
                        Vector2 newOffset2 = new Vector2(x2, y2);
                        Vector2 finalDestination2 = targetLoc + newOffset2;

                        ReticleGreenRotate(sNum, finalDestination2);

                        break;
                }
            }
        }

        // Pyramid puts slot 1 at (0, 2), slots 2 and 3 one unit to each side, and slots 4 and 5 at
        // (±2, -2).
        if (activeFormation == "Pyramid") {

            foreach (GameObject marine in unitsSelected.gameObjectList) {

                int sNum = marine.GetComponent<WhoAmI>().SlotPosition();

                switch(sNum) {

                    case 4:

                        int x4 = 2;
                        int y4 = -2;
                        Vector2 newOffset4 = new Vector2(x4, y4);
                        Vector2 finalDestination4 = targetLoc + newOffset4;

                        ReticleGreenRotate(sNum, finalDestination4);

                        break;

                    case 1:

                        int x1 = 0;
                        int y1 = 2;
                        Vector2 newOffset1 = new Vector2(x1, y1);
                        Vector2 finalDestination1 = targetLoc + newOffset1;

                        ReticleGreenRotate(sNum, finalDestination1);

                        break;

                    case 3:

                        int x3 = -1;
                        int y3 = 0;
                        Vector2 newOffset3 = new Vector2(x3, y3);
                        Vector2 finalDestination3 = targetLoc + newOffset3;

                        ReticleGreenRotate(sNum, finalDestination3);

                        break;

                    case 5:

                        int x5 = -2;
                        int y5 = -2;
                        Vector2 newOffset5 = new Vector2(x5, y5);
                        Vector2 finalDestination5 = targetLoc + newOffset5;

                        ReticleGreenRotate(sNum, finalDestination5);

                        break;

                    case 2:

                        int x2 = 1;
                        int y2 = 0;
                        Vector2 newOffset2 = new Vector2(x2, y2);
                        Vector2 finalDestination2 = targetLoc + newOffset2;

                        ReticleGreenRotate(sNum, finalDestination2);

                        break;
                }
            }
        }
    }//End GeneratePositions()

    void ReticleGreenRotate (int slotNum, Vector2 finalDest) {

        // Tints the prefab asset itself rather than the new instance, so every later Instantiate
        // of this prefab starts green.
        reticlePrefab.GetComponent<SpriteRenderer>().color = Color.green;
        // Quaternion.Euler(Vector3.forward) is a 1-degree turn about z, and the reticle is
        // parented to this object.
        newReticle = Instantiate(reticlePrefab, finalDest, Quaternion.Euler(Vector3.forward), transform);
        // This name is the only link between a slot and its reticle; DestroyGreenReticleRotate and
        // SendLocationData look it up with GameObject.Find.
        newReticle.name = "Slot" + slotNum + "_greenReticleRotate";

        greenListRotate.Add(newReticle); //Add the newGreenReticle to the green reticles list.
    }

    /// <summary>
    /// GameObject.Find returns a single match, so each call removes at most one reticle with this
    /// slot's name.
    /// </summary>
    public void DestroyGreenReticleRotate (int slotNum) {

        GameObject destroyReticle = GameObject.Find("Slot" + slotNum + "_greenReticleRotate");
        greenListRotate.Remove(destroyReticle); //Find and Destroy this green reticle out of the green reticles list.
        Destroy(destroyReticle);
    }

    /// <summary>
    /// The new name takes effect at the next right-button press, when GeneratePositions reads it.
    /// </summary>
    public void SetActiveFormation (string newFormation) {
        activeFormation = newFormation;
    }
}//End of Script
