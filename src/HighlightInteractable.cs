using UnityEngine;

public class HighlightInteractable : MonoBehaviour
{
    [SerializeField] private ListSO highlightList;

    //highlights all interactables on the screen
    public void HighlightObjects()
    {
        // Every object in the list must have a HighlightObjects component.
        foreach (GameObject obj in highlightList.gameObjectList)
        {
            obj.GetComponent<HighlightObjects>().HighlightObject();
        }
    }

    //removes the highlight from all interactables
    public void DownLightObjects()
    {
        foreach(GameObject obj in highlightList.gameObjectList)
        {
            obj.GetComponent<HighlightObjects>().DownlightObject();
        }
    }
}
