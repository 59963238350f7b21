/*
 * Sets this object's Image sprite to the character-sheet sprite from the marine's WhoAmI
 * component.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainProfile_CS : MonoBehaviour
{
    [SerializeField]
    private ListSO unitsSelected;
    
    public void UpdateMainProfile(GameObject marine)
    {
        WhoAmI script = marine.GetComponent<WhoAmI>();
        
        GetComponent<Image>().sprite = script.GetCharacterSheetSprite();
    }
}
