using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds this marine's portrait card in the UI at the coordinates for its slot number.
/// </summary>
public class SpawnProfiles : MonoBehaviour
{
    [SerializeField] MarineSO marineSO;
    [SerializeField] UIElementCoordinatesSO coordinates;
    [SerializeField] ProfileDictSO profileDict;
    [SerializeField] ProfileDictSO armorDict;
    [SerializeField] GameObject profilePrefab;
    [SerializeField] GameObject marine;
    GameObject marineProfile;

    //called by GameMgrInitHandler.cs
    public void InitializeProfiles() {
        StartCoroutine(GenerateProfile());
    }

    private IEnumerator GenerateProfile() {
        // The slot is read before the wait, so a slot change during that 0.1 s is not picked up.
        int slotNum = marineSO.GetSlotNum();
        Sprite profilePic = marineSO.GetSprite();

        //link to UI_MarineProfiles object       
        var marineProfilesUIObj = GlobalRefs._instance.marineProfiles;

        //connect to UIElementCoordinatesSO
        Vector3 profileLoc = coordinates.GetCoordinates(slotNum);

        //wait for SlotGeneration to complete before making profile portraits        
        yield return new WaitForSeconds(.1f);

        //instantiate the profile portrait
        GameObject profile = Instantiate(profilePrefab, marineProfilesUIObj.transform);
        profile.name = marine.name + " Profile";
        // The profile dictionary is keyed by slot number, so two marines sharing a slot collide.
        profileDict.AddToDict(slotNum, profile);   //add to dictionary of gameObjs with Key = slotNum

        RectTransform rect = profile.GetComponent<RectTransform>();
        rect.anchoredPosition = profileLoc;         //position the Profile portrait
        profile.transform.GetChild(4).gameObject.GetComponent<Image>().sprite = profilePic;  //pic of the marine
        // Child 4 holds the portrait and its child 0 the blood overlay. The overlay starts hidden
        // and MarineDeath turns it on.
        profile.transform.GetChild(4).gameObject.transform.GetChild(0).GetComponent<Image>().enabled = false;
        Profile profileScript = profile.GetComponent<Profile>();
        profileScript.SetSlotNum(slotNum);
        profileScript.SetOwner(marine);
        marineProfile = profile;
        profile.GetComponentInChildren<DragImage>().SetReferences(marine, slotNum);
    }

    /// <summary>
    /// Returns null until GenerateProfile has run past its wait.
    /// </summary>
    public GameObject GetProfile() {
        return marineProfile;
    }
}
