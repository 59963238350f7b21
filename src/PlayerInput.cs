/*
 * Reads mouse and keyboard input each frame and routes it to the helper components,
 * ScriptableObject lists and game events wired in the inspector. Start caches layer masks and
 * looks up each helper component on its assigned object, so Update depends on Start having run.
 * Mouse clicks are resolved by zero-length 2D raycasts at the cursor against separate layer masks,
 * checked in a fixed priority order. Almost every action is blocked while GameStatesSO reports
 * dialogue, except Escape and the number keys 1 to 5, which then send dialogue responses instead
 * of selecting marines.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class PlayerInput : MonoBehaviour
{
    private Camera myCam;
    /// <summary>
    /// Time.time of the most recent left-button press, used to detect a double click.
    /// </summary>
    private float lastClickTime;
    [SerializeField] private GameObject leftClickObj;
    private LeftClickInput leftClickInput;
    [SerializeField] private GameObject rightClickObj;
    private RightClickInput rightClickInput;
    [SerializeField] private GameObject centerOnMarineObj;
    private CenterOnMarine centerOnMarine;
    [SerializeField] private GameObject quitGameObj;
    private QuitGame quitGame;
    [SerializeField] private GameObject highlightInterObj;
    private HighlightInteractable highlightInter;
    [SerializeField] private GameObject pauseObj;
    private PauseGameInput pauseInput;
    [SerializeField] private GameObject testDisableTyObj;
    private TestDisableTyranids testDisableTy;
    [SerializeField] private GameObject testDisableMarineObj;
    private TestDisableMarines testDisableMarine;
    [SerializeField] private GameObject numSelObj;
    private NumberSelection numSel;
    [SerializeField] private GameObject hideUIObj;
    private HideUIElements hideUI;
    [SerializeField] private GameObject nartheciumObj;
    private NartheciumInput nartheciumInput;
    [SerializeField] private GameObject grenadeObj;
    private GrenadeThrow grenadeThrow;
    /// <summary>
    /// unitsSelected holds the current selection, and its count decides which right-click branch
    /// runs; unitList is the roster counted when Q selects all.
    /// </summary>
    [SerializeField] private ListSO unitsSelected;
    [SerializeField] private ListSO unitList;
    public DeselectAll_GE deselectAll;
    public SelectAll_GE selectAll;
    public MultipleMarineUI_GE multipleUI;
    public HideDialogueBox_GE hideDB;
    public Formation_GE formationGE;
    public CombatDialogue_GE combatDialogue;
    public CharSheet_GE charSheet;
    public DoorsOff_GE doorsOff;
    public ResponseBtn_GE response;
    /// <summary>
    /// gameStates supplies the dialogue, combat and explore flags that gate almost every input
    /// below.
    /// </summary>
    [SerializeField] private GameStatesSO gameStates;

    private LayerMask uiMask;
    private LayerMask actorMask;
    private LayerMask interactMask;
    private LayerMask nonPassMask;
    private LayerMask groundMask;
    /// <summary>
    /// Maximum seconds between two left presses for the second to count as a double click.
    /// </summary>
    private float doubleClickTime = 0.2f;

    /// <summary>
    /// Each helper is looked up once here and reused by Update.
    /// </summary>
    private void Start()
    {
        uiMask = LayerMask.GetMask("UI");
        // The actor mask combines two layers, so a single raycast finds either Tyranids or
        // Marines.
        actorMask = LayerMask.GetMask("Tyranid", "Marine");
        interactMask = LayerMask.GetMask("Interactable");
        nonPassMask = LayerMask.GetMask("Nonpassable");
        groundMask = LayerMask.GetMask("Ground");
        // Camera.main is cached once; every ScreenToWorldPoint call in Update uses this camera.
        myCam = Camera.main;
        leftClickInput = leftClickObj.GetComponent<LeftClickInput>();
        rightClickInput = rightClickObj.GetComponent<RightClickInput>();
        centerOnMarine = centerOnMarineObj.GetComponent<CenterOnMarine>();
        quitGame = quitGameObj.GetComponent<QuitGame>();
        highlightInter = highlightInterObj.GetComponent<HighlightInteractable>();
        pauseInput = pauseObj.GetComponent<PauseGameInput>();
        testDisableTy = testDisableTyObj.GetComponent<TestDisableTyranids>();
        testDisableMarine = testDisableMarineObj.GetComponent<TestDisableMarines>();
        numSel = numSelObj.GetComponent<NumberSelection>();
        hideUI = hideUIObj.GetComponent<HideUIElements>();
        nartheciumInput = nartheciumObj.GetComponent <NartheciumInput>();
        grenadeThrow = grenadeObj.GetComponent<GrenadeThrow>();
    }

    /// <summary>
    /// A return inside a mouse branch exits Update, so the double-click and keyboard checks below
    /// are skipped for that frame.
    /// </summary>
    private void Update()
    {
        //Left Mouse Button
        if(Input.GetMouseButtonUp(0) && !gameStates.GetDialogue())
        {
            //assigns the position the mouse is on on the screen to the variable ray
            Vector2 ray = myCam.ScreenToWorldPoint(Input.mousePosition);

            //makes the raycast to determine what my mouse is over and assigns the hit variable to the info the raycast hit
            RaycastHit2D hitUI = Physics2D.Raycast(ray, Vector2.zero, Mathf.Infinity, uiMask);
            // A zero direction makes each cast a point test at the cursor; each layer group gets
            // its own cast so the checks below can set their own priority.
            RaycastHit2D hitActor = Physics2D.Raycast(ray, Vector2.zero, Mathf.Infinity, actorMask);
            RaycastHit2D hitGround = Physics2D.Raycast(ray, Vector2.zero, Mathf.Infinity, groundMask);

            //checks what the raycasts hit and passes the hit object on
            if(hitUI)
            {
                // UI takes priority: a left release over any UI collider does nothing here.
                return;
            }
            if (hitActor)
            {
                // Only actors tagged Circle are passed to LeftClickInput; other actors, such as
                // Tyranids, swallow the click.
                if(hitActor.collider.gameObject.tag == "Circle")
                {
                    leftClickInput.CircleClick(hitActor.collider.gameObject);
                }
                return;
            }
            if(hitGround)
            {
                // Holding Left Shift while clicking empty ground keeps the current selection;
                // otherwise the selection is cleared and the multiple-marine UI event is raised.
                if (!Input.GetKey(KeyCode.LeftShift))
                {
                    deselectAll.Raise();
                    multipleUI.Raise();
                }
                return;
            }
        }

        // On right release the branch taken depends on whether one or more than one unit is
        // selected; with none selected, only the nonpassable check at the end runs.
        if(Input.GetMouseButtonUp(1) && !gameStates.GetDialogue())
        {
            // Five point casts are made up front, and the single and multiple branches test them
            // in their own priority order.
            Vector2 ray = myCam.ScreenToWorldPoint(Input.mousePosition);
            RaycastHit2D hitUI = Physics2D.Raycast(ray, Vector2.zero, Mathf.Infinity, uiMask);
            RaycastHit2D hitActor = Physics2D.Raycast(ray, Vector2.zero, Mathf.Infinity, actorMask);
            RaycastHit2D hitInteract = Physics2D.Raycast(ray, Vector2.zero, Mathf.Infinity, interactMask);
            RaycastHit2D hitNonPass = Physics2D.Raycast(ray, Vector2.zero, Mathf.Infinity, nonPassMask);
            RaycastHit2D hitGround = Physics2D.Raycast(ray, Vector2.zero, Mathf.Infinity, groundMask);
            string auxString;
            //single marine selected
            if (unitsSelected.gameObjectList.Count == 1)
            {
                //Profiles the mouse is over
                if(hitUI)
                {
                    //tag profile
                    if(hitUI.collider.gameObject.tag == "Profile")
                    {
                        // A profile under the cursor is treated as a heal target; any other UI hit
                        // just consumes the click.
                        nartheciumInput.HealMarine(ray, hitUI);
                    }
                    return;
                }
                //the Ground the mouse is over when a single marine is selected
                if(!hitUI && !hitNonPass && gameStates.GetCombat())
                {
                    if (grenadeThrow.GrenadeCheck())
                    {
                        grenadeThrow.GrenadeThrowCycle(ray);
                        return;
                    }
                }
                //Actor the mouse is over
                if (hitActor)
                {
                    // The tag decides the action: Tyranid attacks, Circle attempts a heal through
                    // NartheciumInput, and other actor tags do nothing but still consume the
                    // click.
                    auxString = hitActor.collider.gameObject.tag;

                    switch (auxString)
                    {
                        //hit actor is a Alien
                        case "Tyranid":
                            rightClickInput.TyranidClickSingleMarine(hitActor.collider.gameObject);
                            break;

                        //hit actor is a Circle
                        case "Circle":
                            nartheciumInput.HealMarine(ray, hitActor);
                            break;

                        default:
                            break;
                    }
                    return;
                }

                //Interactable the mouse is over
                if(hitInteract)
                {
                    auxString = hitInteract.collider.gameObject.tag;
                    // Door handling sits outside the switch and only works while exploring; the
                    // switch then handles geneseed collection, which needs no explore state, and
                    // scenery, which does.
                    if(gameStates.GetExplore())
                    {
                        if (auxString == "Door")
                        {
                            rightClickInput.DoorClickSingleMarine(hitInteract.collider.gameObject);
                        }
                    }

                    switch (auxString)                        
                    {
                        //hit interactable is a Geneseed
                        case "Deceased":
                            nartheciumInput.CollectGeneseed(ray, hitInteract);
                            break;

                        //hit interactable is a Scenery
                        case "Scenery":
                            if(gameStates.GetExplore())
                            {
                                rightClickInput.SceneryClickSingleMarine(hitInteract.collider.gameObject);
                            }
                            break;

                        default:
                            break;
                    }
                    return;
                }

                //NonPassable the mouse is over
                if(hitNonPass)
                {
                    // A nonpassable hit with no actor or interactable blocks the move order.
                    return;
                }

                //Ground the mouse is over
                if(hitGround)
                {
                    // The ground move goes to the movement handler first, then StopHealMove halts
                    // the heal move if the unit is Cernd.
                    rightClickInput.GroundClickSingleMarine(ray);
                    nartheciumInput.StopHealMove();
                    return;
                }
            }
            
            //more than one marine selected
            if(unitsSelected.gameObjectList.Count > 1 && !gameStates.GetDialogue())
            {
                //Actor the mouse is over
                if (hitActor)
                {
                    auxString = hitActor.collider.gameObject.tag;
                    switch (auxString)
                    {
                        //hit actor is a Tyranid
                        case "Tyranid":
                            // Only the Tyranid tag gives a group order; all other actors consume
                            // the click.
                            rightClickInput.TyranidClickMultipleMarine(hitActor.collider.gameObject);
                            break;

                        default:
                            break;
                    }
                    return;
                }

                //Interactable the mouse is over
                if(hitInteract)
                {
                    auxString = hitInteract.collider.gameObject.tag;
                    if (gameStates.GetExplore())
                    {
                        if (auxString == "Door")
                        {
                            rightClickInput.DoorClickMultipleMarine(hitInteract.collider.gameObject);
                        }
                    }

                    switch (auxString)
                    {
                        //hit interactable is a Scenery
                        case "Scenery":
                            if(gameStates.GetExplore())
                            {
                                rightClickInput.SceneryClickMultipleMarine(hitInteract.collider.gameObject);
                            }
                            break;

                        default:
                            break;
                    }
                    return;
                }
            }
            
            //NonPassable the mouse is over
            if(hitNonPass)
            {
              // Returning here also skips the double-click and keyboard handling below for this
              // frame.
              return;
            }
        }

        //double click
        if (Input.GetMouseButtonDown(0) && !gameStates.GetDialogue())
        {
            // Example: presses at 10.00 s and 10.15 s give 0.15, which is within 0.2, so it is a
            // double click; a third press at 10.30 s also gives 0.15, because lastClickTime is
            // updated on every press.
            float timeSinceLastClick = Time.time - lastClickTime;
            // The UI cast is made on every press, but only a second press within doubleClickTime
            // over a Profile acts.
            RaycastHit2D hitUI = Physics2D.Raycast(myCam.ScreenToWorldPoint(Input.mousePosition), Vector2.zero, Mathf.Infinity, uiMask);
            if(timeSinceLastClick <= doubleClickTime)
            {
                if(hitUI)
                {
                    if(hitUI.collider.gameObject.tag == "Profile")
                    {
                        // Double-clicking a profile centers the camera on that profile's owner.
                        centerOnMarine.CenterCameraOnMarine(hitUI.collider.gameObject);
                    }
                }
            }
            lastClickTime = Time.time;
        }

        //Escape Key
        if (Input.GetKeyUp("escape"))
        {
            // Escape works even during dialogue, since it has no dialogue check.
            quitGame.QuitTheGame();
        }

        //Tab Key
        if (Input.GetKeyDown("tab") && !gameStates.GetDialogue())
        {
            // Highlighting lasts only while Tab is held: pressing raises the highlights and
            // releasing removes them.
            highlightInter.HighlightObjects();
        }
        if (Input.GetKeyUp("tab") && !gameStates.GetDialogue())
        {
            highlightInter.DownLightObjects();
        }

        //Space Key
        if (Input.GetKeyUp("space") && !gameStates.GetDialogue())
        {
            pauseInput.PauseGameEvent();
        }

        //open character sheet with c key
        if (Input.GetKeyUp("c") && !gameStates.GetDialogue())
        {
            // The two conditions cover all counts: one or more opens the sheet, and zero prints a
            // message.
            if(unitsSelected.gameObjectList.Count >= 1)
            {
                charSheet.Raise();
            }
            if(unitsSelected.gameObjectList.Count < 1)
            {
                combatDialogue.Raise("Must have at least one marine selected to open character sheet." + "\n");
            }
        }

        //select character with number key
        if (Input.GetKeyUp("1") && !gameStates.GetDialogue())
        {
            // Keys 1 to 5 find a marine by exact GameObject name; GameObject.Find returns only
            // active objects, so a missing or inactive marine is skipped.
            GameObject anarg;
            anarg = GameObject.Find("Anarg");
            if(anarg != null)
            {
                numSel.SingleSelect(anarg);
            }
        }
        if(Input.GetKeyUp("2") && !gameStates.GetDialogue())
        {
            GameObject tazok;
            tazok = GameObject.Find("Tazok");
            if (tazok != null)
            {
                numSel.SingleSelect(tazok);
            }
        }
        if (Input.GetKeyUp("3") && !gameStates.GetDialogue())
        {
            GameObject cernd;
            cernd = GameObject.Find("Cernd");
            if (cernd != null)
            {
                numSel.SingleSelect(cernd);
            }
        }
        if (Input.GetKeyUp("4") && !gameStates.GetDialogue())
        {
            GameObject adalon;
            adalon = GameObject.Find("Adalon");
            if (adalon != null)
            {
                numSel.SingleSelect(adalon);
            }
        }
        if (Input.GetKeyUp("5") && !gameStates.GetDialogue())
        {
            GameObject gesen;
            gesen = GameObject.Find("Gesen");
            if (gesen != null)
            {
                numSel.SingleSelect(gesen);
            }
        }

        //select 2 characters with number key
        if(Input.GetKeyUp("6") && !gameStates.GetDialogue())
        {
            // Keys 6 and 7 call MultipleSelect only when both named marines are found, and
            // MultipleSelect then checks each against unitList.
            GameObject anarg;
            GameObject tazok;
            anarg = GameObject.Find("Anarg");
            tazok = GameObject.Find("Tazok");
            if(anarg != null && tazok != null)
            {
                numSel.MultipleSelect(anarg, tazok);
            }
        }
        if(Input.GetKeyUp("7") && !gameStates.GetDialogue())
        {
            GameObject adalon;
            GameObject gesen;
            adalon = GameObject.Find("Adalon");
            gesen = GameObject.Find("Gesen");
            if(adalon != null && gesen != null)
            {
                numSel.MultipleSelect(adalon, gesen);
            }
        }


        //set formation with number keys
        if (Input.GetKeyUp("8") && !gameStates.GetDialogue())
        {
            // Formation keys raise the formation event with a name string, and its handler decides
            // the layout.
            formationGE.Raise("Double Line");
        }
        if (Input.GetKeyUp("9") && !gameStates.GetDialogue())
        {
            formationGE.Raise("Pentagon");
        }
        if (Input.GetKeyUp("0") && !gameStates.GetDialogue())
        {
            formationGE.Raise("Pyramid");
        }

        //select all with q key
        if (Input.GetKeyUp("q") && !gameStates.GetDialogue())
        {
            // Deselect runs before select-all so the selection is rebuilt from scratch; the
            // multiple-marine UI event is raised only when the roster has more than one unit.
            deselectAll.Raise();
            selectAll.Raise();
            if (unitList.gameObjectList.Count > 1)
            {
                multipleUI.Raise();
            }
        }

        //hide UI with h key
        if (Input.GetKeyUp("h") && !gameStates.GetDialogue())
        {
            // Each H release advances HideUIElements through its cycle: the dialogue box is
            // hidden, then the rest of the UI is hidden, then everything is revealed.
            hideUI.HideUI();
        }

        //Response selection in diag choice
        if(Input.GetKeyUp("1") && gameStates.GetDialogue())
        {
            // During dialogue, keys 1 to 5 send the matching response number instead of selecting
            // marines, since the selection checks above only run outside dialogue.
            response.Raise(1);
        }
        if (Input.GetKeyUp("2") && gameStates.GetDialogue())
        {
            response.Raise(2);
        }
        if (Input.GetKeyUp("3") && gameStates.GetDialogue())
        {
            response.Raise(3);
        }
        if (Input.GetKeyUp("4") && gameStates.GetDialogue())
        {
            response.Raise(4);
        }
        if (Input.GetKeyUp("5") && gameStates.GetDialogue())
        {
            response.Raise(5);
        }
    }
}
