/*
 * Shows and hides a character-sheet panel. It switches its own Image and BoxCollider2D together
 * with every child Collider, Image and TextMeshProUGUI, and moves the whole hierarchy between the
 * "UI" and "Ignore Raycast" layers. The panel starts hidden from Awake. Opening it raises the two
 * sheet events with the first entry of the selected-units list and stores that entry as the marine
 * the AI toggle acts on. Closing waits for the end of the frame before hiding.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class CharacterSheet : MonoBehaviour
{
    [SerializeField]
    private ListSO unitsSelected;
    public UpdateCharSheet_GE updateSheet;
    public PopulateCS_GE populateCS;
    private Collider2D boxCollider;
    private Image image;
    
    private GameObject selectedMarine;

    private void Awake()
    {
        boxCollider = GetComponent<BoxCollider2D>();
        image = GetComponent<Image>();
        
        // Disable all children at start
        OffAtStart();
    }

    public void TurnOffForDialogue()
    {
        // Only closes the sheet; unlike CharacterSheetCheck it never opens it. The sheet counts as
        // open when the root Image and collider are both enabled.
        if(boxCollider.enabled && image.enabled)
        {
            StartCoroutine(TurnOffCharacterSheet());
        }
        
    }

    public void CharacterSheetCheck()
    {

        if(boxCollider.enabled && image.enabled)
        {
            StartCoroutine(TurnOffCharacterSheet());
        }
        else 
        {            
            TurnOnCharacterSheet();
            // Needs unitsSelected to hold at least one entry; index 0 is also the unit sent with
            // the events in TurnOnCharacterSheet.
            SelectedMarine(unitsSelected.gameObjectList[0]);
        }
    }

    public void SelectedMarine(GameObject marine)
    {
        selectedMarine = marine;
    }

    public void MarineAIToggle(bool isAI)
    {
        // Acts on whichever marine SelectedMarine last stored, which is null until the sheet is
        // first opened or SelectedMarine is called.
        MarineStates marine = selectedMarine.GetComponent<MarineStates>();

        if(isAI)
        {
            marine.SetMarineAITrue();
        }
        else
        {
            marine.SetMarineAIFalse();
        }
    }

    private void TurnOnCharacterSheet()
    {
        image.enabled = true;
        boxCollider.enabled = true;
        
        int uiLayer = LayerMask.NameToLayer("UI");

        // Apply to all children
        SetLayer(transform, uiLayer);

        // These loops reach 3D Collider components only; the root's BoxCollider2D is switched
        // separately above. GetComponentsInChildren skips inactive children by default.
        foreach (Collider col in GetComponentsInChildren<Collider>())
        {
            col.enabled = true;
        }
        
        foreach (Image img in GetComponentsInChildren<Image>())
        {
            img.enabled = true;
        }

        foreach (TextMeshProUGUI mesh in GetComponentsInChildren<TextMeshProUGUI>())
        {
            mesh.enabled = true;
        }
        
        // Raised after the children are enabled, so listeners write into visible elements.
        updateSheet.Raise(unitsSelected.gameObjectList[0]);
        populateCS.Raise(unitsSelected.gameObjectList[0]);
    }

    IEnumerator TurnOffCharacterSheet()
    {
        // Hiding is deferred to the end of the current frame instead of done at once.
        yield return new WaitForEndOfFrame();
        
        OffAtStart();
        
    }

    /// <summary>
    /// Called from Awake and, through the coroutine, to close the sheet; it leaves the panel unseen
    /// and on the raycast-ignoring layer.
    /// </summary>
    private void OffAtStart()
    {
        image.enabled = false;
        boxCollider.enabled = false;

        int ignoreRaycastLayer = LayerMask.NameToLayer("Ignore Raycast");

        // Apply to all children
        SetLayerIgnoreRaycast(transform, ignoreRaycastLayer);

        foreach (Collider col in GetComponentsInChildren<Collider>())
        {
            col.enabled = false;
        }
        
        foreach (Image img in GetComponentsInChildren<Image>())
        {
            img.enabled = false;
        }

        foreach (TextMeshProUGUI mesh in GetComponentsInChildren<TextMeshProUGUI>())
        {
            mesh.enabled = false;
        }
    }

    /// <summary>
    /// Recurses depth-first, so every descendant at any depth gets the layer.
    /// </summary>
    private void SetLayer(Transform objTransform, int targetLayer)
    {
        objTransform.gameObject.layer = targetLayer;

        foreach (Transform child in objTransform)
        {
            SetLayer(child, targetLayer);
        }
    }

    private void SetLayerIgnoreRaycast(Transform objTransform, int targetLayer)
    {
        // Sets the root's layer, then hands each child to SetLayer, giving the same layer to the
        // whole tree.
        objTransform.gameObject.layer = targetLayer;

        foreach (Transform child in objTransform)
        {
            SetLayer(child, targetLayer);
        }
    }
}
