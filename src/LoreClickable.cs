/*
 * Handles a left click on a TextMeshPro text by finding the link under the mouse. The link's ID is
 * looked up in loreManager, and the result is shown in a PopupPanel.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using TMPro;

public class LoreClickable : MonoBehaviour, IPointerClickHandler
{
    [SerializeField] LoreManagerSO loreManager;
    public void OnPointerClick(PointerEventData eventData)
    {
        var textObject = GetComponent<TextMeshProUGUI>();

        //Left click
        if (eventData.button == PointerEventData.InputButton.Left)
        {
            // This uses Input.mousePosition and Camera.main rather than the event's data. A result
            // of -1 means no link was under the pointer.
            int linkIndex = TMP_TextUtilities.FindIntersectingLink(textObject, Input.mousePosition, Camera.main);
            if (linkIndex > -1)
            {
                TMP_LinkInfo linkInfo = textObject.textInfo.linkInfo[linkIndex];
                string linkID = linkInfo.GetLinkID();
                PopupPanel.Show(loreManager.Get(linkID));
            }
        }
    }
}
