/*
 * Builds the first level at scene start. It clears shared ScriptableObject lists and the
 * inventory, then spawns each manager prefab as a child of this object. Once the frame ends it
 * raises the first-level-load and scene-load events. The wait lets the spawned objects finish
 * their own setup in that frame before anything responds to the events.
 */
using System.Collections;
using UnityEngine;

public class LevelOne_SceneLoad : MonoBehaviour
{
    [SerializeField]
    private GameObject levelRender;
    [SerializeField]
    private GameObject gameStateManager;
    [SerializeField]
    private GameObject combatManager;
    [SerializeField]
    private GameObject playerInput;
    [SerializeField]
    private GameObject cursorController;
    [SerializeField]
    private GameObject selectDeselect;
    [SerializeField]
    private GameObject dragClick;
    [SerializeField]
    private GameObject rotateFormations;
    [SerializeField]
    private GameObject audioSource;
    [SerializeField]
    private GameObject musicPlayer;
    [SerializeField]
    private GameObject marineSpawner;
    [SerializeField]
    private GameObject effectSpawner;
    [SerializeField]
    private GameObject dialogueManager;
    [SerializeField]
    private GameObject encounterManager;
    [SerializeField]
    private InventorySO inventorySO;
    [SerializeField]
    private ListSO highlightList;
    [SerializeField]
    private ListSO specDutyList;

    public FirstLevelLoad_GE firstLevelLoad;
    public SceneLoad_GE sceneLoad;
    public CombatDialogue_GE combatDialogue;
    private string loreTest;

    void Awake()
    {
        // ScriptableObject assets outlive the scene, so the highlight and special-duty lists and
        // the inventory are emptied first to drop entries from an earlier load.
        SOCleanUp();
        // The level render goes to a fixed world position, while every other prefab spawns at this
        // object's position; all become children of this transform.
        GameObject renderSpawn = Instantiate(levelRender,new Vector3(0.6f,-1,0), Quaternion.identity,gameObject.transform);
        // Instantiate adds a "(Clone)" suffix to copies, so each spawn is given a plain name here.
        renderSpawn.name = "Level Render";
        GameObject gsmSpawn = Instantiate(gameStateManager, gameObject.transform.position, Quaternion.identity, gameObject.transform);
        gsmSpawn.name = "Game State Manager";
        GameObject cmSpawn = Instantiate(combatManager, gameObject.transform.position, Quaternion.identity, gameObject.transform);
        cmSpawn.name = "Combat Manager";
        GameObject piSpawn = Instantiate(playerInput, gameObject.transform.position, Quaternion.identity, gameObject.transform);
        piSpawn.name = "Player Input";
        GameObject ccSpawn = Instantiate(cursorController, gameObject.transform.position, Quaternion.identity, gameObject.transform);
        ccSpawn.name = "Cursor Controller";
        GameObject sdSpawn = Instantiate(selectDeselect, gameObject.transform.position, Quaternion.identity, gameObject.transform);
        sdSpawn.name = "Select-Deselect All";
        GameObject dcSpawn = Instantiate(dragClick, gameObject.transform.position, Quaternion.identity, gameObject.transform);
        dcSpawn.name = "Drag Click";
        GameObject rfSpawn = Instantiate(rotateFormations, gameObject.transform.position, Quaternion.identity, gameObject.transform);
        rfSpawn.name = "Rotate Formations";
        GameObject asSpawn = Instantiate(audioSource, gameObject.transform.position, Quaternion.identity, gameObject.transform);
        asSpawn.name = "Audio Sources";
        GameObject mpSpawn = Instantiate(musicPlayer, gameObject.transform.position, Quaternion.identity, gameObject.transform);
        mpSpawn.name = "Music Player";
        GameObject mSpawn = Instantiate(marineSpawner, gameObject.transform.position, Quaternion.identity, gameObject.transform);
        mSpawn.name = "Marine Spawner";
        GameObject eSpawn = Instantiate(effectSpawner, gameObject.transform.position, Quaternion.identity, gameObject.transform);
        eSpawn.name = "Effect Spawner";
        GameObject dmSpawn = Instantiate(dialogueManager, gameObject.transform.position, Quaternion.identity, gameObject.transform);
        dmSpawn.name = "Dialogue Manager";
        GameObject emSpawn = Instantiate(encounterManager, gameObject.transform.position, Quaternion.identity, gameObject.transform);
        emSpawn.name = "Encounter Manager";
        // Both coroutines start only after every spawn, so neither event can fire before the
        // managers exist.
        StartCoroutine(FirstLevelLoad());
        StartCoroutine(SceneLoading());
    }
        
    IEnumerator FirstLevelLoad()
    {
        // WaitForEndOfFrame resumes after the current frame has rendered, by which point the
        // spawned objects have run through that frame.
        yield return new WaitForEndOfFrame();
        firstLevelLoad.Raise();
    }

    IEnumerator SceneLoading()
    {
        // Same end-of-frame wait as FirstLevelLoad, used here before raising the scene-load event.
        yield return new WaitForEndOfFrame();
        sceneLoad.Raise();
    }

    private void SOCleanUp()
    {
        // Clears the lists in place rather than replacing them, so every holder of these ListSO
        // references sees them empty.
        highlightList.gameObjectList.Clear();
        inventorySO.ClearInventory();
        specDutyList.gameObjectList.Clear();
    }
}
