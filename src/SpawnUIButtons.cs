/*
 * Builds the in-game button set at startup. Start instantiates each prefab held in the UIButtonsSO
 * under one of three parents. Each copy is moved to an anchored position read by index from the
 * coordinates asset, then renamed. Weapon, menu and pause buttons go under uiObj, the three
 * formation buttons under formationObj and the two AI buttons under aiObj. Coordinate indices run
 * from 6 to 19 in the order Start calls the methods.
 */
using UnityEngine;

public class SpawnUIButtons : MonoBehaviour
{
    [Header("Scriptable Objects")]
    [SerializeField] private GameObject uiObj;
    /// <summary>
    /// Parent for the marine AI and synapse buttons.
    /// </summary>
    [SerializeField] private GameObject aiObj;
    /// <summary>
    /// Parent for the Double Line, Pentagon and Pyramid buttons.
    /// </summary>
    [SerializeField] private GameObject formationObj;
    /// <summary>
    /// Gives each button its position through GetCoordinates(index).
    /// </summary>
    [SerializeField] private UIElementCoordinatesSO coordinates;
    /// <summary>
    /// Holds one prefab per button.
    /// </summary>
    [SerializeField] private UIButtonsSO uiBtnSO;

    // Start is called before the first frame update
    void Start()
    {
        // The call order sets the sibling order under each parent, because Instantiate with a
        // parent adds the new child last. Under uiObj, melee therefore comes first and pause last.
        MeleeButton();
        RifleButton();
        PistolButton();
        WO1Button();
        WO2Button();
        WO3Button();
        GrenadeButton();
        DLButton();
        PNButton();
        PYButton();
        MenuButton();
        PauseButton();
        MarineAIButton();
        SynapseButton();
    }

    private void MeleeButton()
    {
        GameObject btnMelee;
        btnMelee = Instantiate(uiBtnSO.meleeBtn, uiObj.transform); 
        // Index 6 is this button's slot in the coordinates asset. Assigning the Vector3 to
        // anchoredPosition keeps only x and y.
        Vector3 newPos = coordinates.GetCoordinates(6);
        btnMelee.GetComponent<RectTransform>().anchoredPosition = newPos;
        // Renaming replaces the "(Clone)" suffix that Instantiate adds, leaving a fixed name that
        // other scripts can match.
        btnMelee.name = "Melee Button";
    }

    private void RifleButton()
    {
        GameObject btnRifle;
        btnRifle = Instantiate(uiBtnSO.rifleBtn, uiObj.transform);
        Vector3 newPos = coordinates.GetCoordinates(7);
        btnRifle.GetComponent<RectTransform>().anchoredPosition = newPos;
        // AmmoCounter's switch matches "Rifle Button" exactly, so changing this name leaves the
        // rifle ammo label hidden.
        btnRifle.name = "Rifle Button";
    }

    private void PistolButton()
    {
        GameObject btnPistol;
        btnPistol = Instantiate(uiBtnSO.pistolBtn, uiObj.transform);
        Vector3 newPos = coordinates.GetCoordinates(8);
        btnPistol.GetComponent<RectTransform>().anchoredPosition = newPos;
        btnPistol.name = "Pistol Button";
    }

    private void WO1Button()
    {
        GameObject btnWO1;
        btnWO1 = Instantiate(uiBtnSO.wo1Btn, uiObj.transform);
        Vector3 newPos = coordinates.GetCoordinates(9);
        btnWO1.GetComponent<RectTransform>().anchoredPosition = newPos;
        // Must stay equal to the "Weapon Option 1 Button" case in AmmoCounter; the same holds for
        // the option 2 and 3 names below.
        btnWO1.name = "Weapon Option 1 Button";
    }

    private void WO2Button()
    {
        GameObject btnWO2;
        btnWO2 = Instantiate(uiBtnSO.wo2Btn, uiObj.transform);
        Vector3 newPos = coordinates.GetCoordinates(10);
        btnWO2.GetComponent<RectTransform>().anchoredPosition = newPos;
        btnWO2.name = "Weapon Option 2 Button";
    }

    private void WO3Button()
    {
        GameObject btnWO3;
        btnWO3 = Instantiate(uiBtnSO.wo3Btn, uiObj.transform);
        Vector3 newPos = coordinates.GetCoordinates(11);
        btnWO3.GetComponent<RectTransform>().anchoredPosition = newPos;
        btnWO3.name = "Weapon Option 3 Button";
    }

    private void GrenadeButton()
    {
        GameObject btnGrenade;
        btnGrenade = Instantiate(uiBtnSO.grenadeBtn, uiObj.transform);
        Vector3 newPos = coordinates.GetCoordinates(12);
        btnGrenade.GetComponent<RectTransform>().anchoredPosition = newPos;
        // Matches the "Grenade Button" case in AmmoCounter.
        btnGrenade.name = "Grenade Button";
    }

    private void DLButton()
    {
        GameObject btnDLForm;
        // Formation buttons are parented to formationObj, not uiObj, so they are positioned inside
        // that object's rect.
        btnDLForm = Instantiate(uiBtnSO.dlForm, formationObj.transform);
        Vector3 newPos = coordinates.GetCoordinates(13);
        btnDLForm.GetComponent<RectTransform>().anchoredPosition = newPos;
        btnDLForm.name = "Double Line";
    }

    private void PNButton()
    {
        GameObject btnPNForm;
        btnPNForm = Instantiate(uiBtnSO.pnForm, formationObj.transform);
        Vector3 newPos = coordinates.GetCoordinates(14);
        btnPNForm.GetComponent<RectTransform>().anchoredPosition = newPos;
        btnPNForm.name = "Pentagon";
    }

    private void PYButton()
    {
        GameObject btnPYForm;
        btnPYForm = Instantiate(uiBtnSO.pyForm, formationObj.transform);
        Vector3 newPos = coordinates.GetCoordinates(15);
        btnPYForm.GetComponent<RectTransform>().anchoredPosition = newPos;
        btnPYForm.name = "Pyramid";
    }

    private void MenuButton()
    {
        GameObject btnMenu;
        btnMenu = Instantiate(uiBtnSO.menuBtn, uiObj.transform);
        Vector3 newPos = coordinates.GetCoordinates(16);
        btnMenu.GetComponent<RectTransform>().anchoredPosition = newPos;
        btnMenu.name = "Menu Button";
    }

    private void PauseButton()
    {
        GameObject btnPause;
        btnPause = Instantiate(uiBtnSO.pauseBtn, uiObj.transform);
        Vector3 newPos = coordinates.GetCoordinates(17);
        btnPause.GetComponent<RectTransform>().anchoredPosition = newPos;
        btnPause.name = "Pause Button";
    }

    private void MarineAIButton()
    {
        GameObject btnMarineAI;
        // The two AI buttons are parented to aiObj and placed at indices 18 and 19.
        btnMarineAI = Instantiate(uiBtnSO.marineAIBtn, aiObj.transform);
        Vector3 newPos = coordinates.GetCoordinates(18);
        btnMarineAI.GetComponent<RectTransform>().anchoredPosition = newPos;
        btnMarineAI.name = "Marine AI";
    }

    private void SynapseButton()
    {
        GameObject btnSynapse;
        btnSynapse = Instantiate(uiBtnSO.synpaseBtn, aiObj.transform);
        Vector3 newPos = coordinates.GetCoordinates(19);
        btnSynapse.GetComponent<RectTransform>().anchoredPosition = newPos;
        btnSynapse.name = "Tyranid Synapse";
    }
}
