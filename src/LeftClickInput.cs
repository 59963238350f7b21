using UnityEngine;
using UnityEngine.UI;

public class LeftClickInput : MonoBehaviour
{
    public LeftClick_GE leftclick;
    private LeftClickEventData leftClickEvent;

    private void Start()
    {
        // One event data object is reused for every click, so its fields are overwritten each
        // time.
        leftClickEvent = new LeftClickEventData();
    }

    //clicking a circle
    //sends the hit object and it's profile to all subscribers
    public void CircleClick(GameObject hitObj)
    {
        leftClickEvent.clicked = hitObj;
        SpawnProfiles spawnProfile = hitObj.GetComponentInChildren<SpawnProfiles>();
        // The clicked circle must have a SpawnProfiles child, or the profile lookup fails.
        leftClickEvent.clickedProfile = spawnProfile.GetProfile();
        leftclick.Raise(leftClickEvent);
    }

    //clicking a profile
    //sends the hit profile object and the object it belongs to all subscribers
    public void ProfileClick(GameObject hitObj)
    {
        leftClickEvent.clickedProfile = hitObj;
        // The clicked profile's owner is sent as the clicked object, so listeners get the same
        // shape of data as from CircleClick.
        GameObject marine = hitObj.GetComponent<Profile>().GetOwner();
        leftClickEvent.clicked = marine;
        leftclick.Raise(leftClickEvent);
    }
}
