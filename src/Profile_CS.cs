/*
 * Shows one roster slot: the marine whose WhoAmI slot position equals slotNum. PopulateProfile
 * searches the unit list and then the special-duty list, so a match in the second list wins.
 * UpdateProfile then colours the background blue for special duty, green for the marine passed in,
 * and dark green otherwise. When slotNum exceeds the combined list counts, the slot shows the
 * shield sprite and is disabled. Clicking raises UpdateCharSheet with the stored marine.
 */
using UnityEngine;
using UnityEngine.UI;

public class Profile_CS : MonoBehaviour
{
    [SerializeField]
    private GameObject imageObj;
    [SerializeField]
    private GameObject backgroundObj;
    [SerializeField]
    private ListSO unitList;
    [SerializeField]
    private ListSO unitsSelected;
    [SerializeField]
    private ListSO profileCS;
    [SerializeField]
    private ListSO specDutyList;
    [SerializeField]
    private Sprite shieldOfSanguinius;
    /// <summary>
    /// Example: 3 units plus 1 on special duty make 4, so slot 5 is shown as dead.
    /// </summary>
    [SerializeField]
    private int slotNum;
    private Image image;
    private Image background;
    private GameObject myMarine;
    public UpdateCharSheet_GE updateGE;

    void Awake()
    {
        image = imageObj.GetComponent<Image>();
        background = backgroundObj.GetComponent<Image>();
    }

    public void PopulateProfile(GameObject marine)
    {
        if (unitList.gameObjectList.Count + specDutyList.gameObjectList.Count < slotNum)
        {
            
            DeadImage();
            myMarine = null;
            return;
        }

        // If no unit matches, the sprite and myMarine keep their earlier values.
        foreach (GameObject unit in unitList.gameObjectList)
        {
            WhoAmI script = unit.GetComponent<WhoAmI>();

            if(script.SlotPosition() == slotNum)
            {
                image.sprite = script.GetMarineSprite();
                myMarine = unit;
            }
        }

        if(specDutyList.gameObjectList.Count > 0)
        {
            foreach(GameObject unit in specDutyList.gameObjectList)
            {
                WhoAmI script = unit.GetComponent<WhoAmI>();

                if(script.SlotPosition() == slotNum)
                {
                    image.sprite = script.GetMarineSprite();
                    myMarine = unit;
                }
            }
        }
        
        UpdateProfile(marine);

    }

    public void UpdateProfile(GameObject marine)
    {
        if (unitList.gameObjectList.Count + specDutyList.gameObjectList.Count < slotNum)
        {
            DeadImage();
            myMarine = null;
            return;
        }

        // The special-duty check comes first, so such a marine stays blue even when it is the
        // marine passed in.
        if(specDutyList.gameObjectList.Contains(myMarine))
        {
            background.color = new Color(0.3269402f, 0.5600913f, 0.8773585f);
            return;
        }        
        
        if(myMarine == marine)
        {
            
            background.color = Color.green;
            return;
        }
        
        //Default
        background.color = new Color(0.231f, 0.376f, 0.239f);
    }

    public void ProfileClicked()
    {
        // Sends null once the slot has been marked dead.
        updateGE.Raise(myMarine);
    }

    private void DeadImage()
    {
        // Nothing in this script re-enables the collider, child or background switched off here.
        image.sprite = shieldOfSanguinius;
        image.GetComponent<BoxCollider2D>().enabled = false;
        imageObj.transform.GetChild(0).gameObject.SetActive(false);
        background.enabled = false;
        myMarine = null;
    }

}
