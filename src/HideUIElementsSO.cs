/*
 * Shows and hides UI objects by switching their Image, collider and text components instead of
 * deactivating the object itself. Each Hide method has a matching Reveal method that switches the
 * same components back. Elements hit by raycasts are also moved between the "Ignore Raycast" and
 * "UI" layers, and button children are switched with SetActive. Profiles are handled by child
 * index. Revealing a profile checks its owner against withSanguinius to decide whether the nested
 * icon at child 4, child 0 shows.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

[CreateAssetMenu(menuName = "Scriptable Objects/UI/Hide UI Elements SO")]
public class HideUIElementsSO : ScriptableObject
{
    /// <summary>
    /// Marines whose profile shows the nested icon at child 4, child 0 when the profile is
    /// revealed.
    /// </summary>
    [SerializeField] private ListSO withSanguinius;
    
    /// <summary>
    /// Each lookup must find its component (an Image, a collider and a TextMeshProUGUI on the
    /// object or a child); if one is missing, the .enabled access fails.
    /// </summary>
    public void HideDialogueBox(GameObject obj)
    {
        obj.GetComponent<Image>().enabled = false;
        obj.GetComponent<BoxCollider2D>().enabled = false;
        obj.GetComponentInChildren<TextMeshProUGUI>().enabled = false;
    }

    public void RevealDialogueBox(GameObject obj)
    {
        obj.GetComponent<Image>().enabled = true;
        obj.GetComponent<Collider2D>().enabled = true;
        obj.GetComponentInChildren<TextMeshProUGUI>().enabled = true;
    }

    /// <summary>
    /// Leaves colliders alone. Moving the object to the "Ignore Raycast" layer keeps physics
    /// raycasts that skip that layer from hitting it. RevealElement always sets "UI", whatever
    /// layer the object had before.
    /// </summary>
    public void HideElement(GameObject obj)
    {
        obj.GetComponent<Image>().enabled = false;
        int layer = LayerMask.NameToLayer("Ignore Raycast");
        obj.layer = layer;
    }

    public void RevealElement(GameObject obj)
    {
        obj.GetComponent<Image>().enabled = true;
        int layer = LayerMask.NameToLayer("UI");
        obj.layer = layer;
    }

    /// <summary>
    /// Unlike the Hide methods, this turns off the whole object, including its scripts and
    /// children.
    /// </summary>
    public void DisableElement(GameObject obj)
    {
        obj.SetActive(false);
    }
    
    /// <summary>
    /// Weapon and formation buttons lose their image and collider, and every child is deactivated.
    /// The Reveal methods reactivate all children, so a child that was already inactive before
    /// hiding comes back too.
    /// </summary>
    public void HideWeaponButton(GameObject obj)
    {
        obj.GetComponent<Image>().enabled = false;
        obj.GetComponent<Collider2D>().enabled = false;
        DisableChildren(obj);
    }

    public void RevealWeaponButton(GameObject obj)
    {
        obj.GetComponent<Image>().enabled = true;
        obj.GetComponent<Collider2D>().enabled = true;
        EnableChildren(obj);
    }
    
    public void HideFormationBtn(GameObject obj)
    {
        obj.GetComponent<Image>().enabled = false;
        obj.GetComponent<Collider2D>().enabled = false;
        DisableChildren(obj);
    }

    public void RevealFormationBtn(GameObject obj)
    {
        obj.GetComponent<Image>().enabled = true;
        obj.GetComponent<Collider2D>().enabled = true;
        EnableChildren(obj);
    }
    
    /// <summary>
    /// The AI button has no collider toggle; only its image and children change.
    /// </summary>
    public void HideAIBtn(GameObject obj)
    {
        obj.GetComponent<Image>().enabled = false;
        DisableChildren(obj);
    }

    public void RevealAIBtn(GameObject obj)
    {
        obj.GetComponent<Image>().enabled = true;
        EnableChildren(obj);
    }
    
    /// <summary>
    /// Menu and pause buttons toggle only their collider and children; their own Image is left as
    /// it is.
    /// </summary>
    public void HideMenuBtn(GameObject obj)
    {
        obj.GetComponent<Collider2D>().enabled = false;
        DisableChildren(obj);
    }

    public void RevealMenuBtn(GameObject obj)
    {
        obj.GetComponent<Collider2D>().enabled = true;
        EnableChildren(obj);
    }
    
    public void HidePauseBtn(GameObject obj)
    {
        obj.GetComponent<Collider2D>().enabled = false;
        DisableChildren(obj);
    }

    public void RevealPauseBtn(GameObject obj)
    {
        obj.GetComponent<Collider2D>().enabled = true;
        EnableChildren(obj);
    }

    /// <summary>
    /// Relies on a fixed child layout: every child has an Image, child 4 has a child with an Image,
    /// and child 5 holds a TextMeshProUGUI. The loop hides only direct children, so the nested icon
    /// one level down needs its own line.
    /// </summary>
    public void HideProfile(GameObject profile)
    {
        profile.GetComponent<Collider2D>().enabled = false;
        int layer;
        for (int i = 0; i < profile.transform.childCount; i++)
        {
            profile.transform.GetChild(i).GetComponent<Image>().enabled = false;
        }
        profile.transform.GetChild(4).gameObject.transform.GetChild(0).GetComponent<Image>().enabled = false;
        // Passing true finds the text even when it sits on an inactive child.
        profile.transform.GetChild(5).gameObject.GetComponentInChildren<TextMeshProUGUI>(true).enabled = false;

        layer = LayerMask.NameToLayer("Ignore Raycast");
        profile.layer = layer;
    }

    public void RevealProfile(GameObject profile)
    {
        profile.GetComponent<Collider2D>().enabled = true;
        int layer;
        for (int i = 0; i < profile.transform.childCount; i++)
        {
            profile.transform.GetChild(i).GetComponent<Image>().enabled = true;
        }

        // The loop above enables only direct children, so the nested icon's visibility comes from
        // the owner check here.
        DeathShroud(profile);
        profile.transform.GetChild(5).gameObject.GetComponentInChildren<TextMeshProUGUI>(true).enabled = true;
        layer = LayerMask.NameToLayer("UI");
        profile.layer = layer;
    }
    
    /// <summary>
    /// Only the children are deactivated, so the parent object and its scripts stay active.
    /// </summary>
    private void DisableChildren(GameObject obj)
    {
        for (int i = 0; i < obj.transform.childCount; i++)
        {
            obj.transform.GetChild(i).gameObject.SetActive(false);
        }
    }
    
    private void EnableChildren(GameObject obj)
    {
        for (int i = 0; i < obj.transform.childCount; i++)
        {
            obj.transform.GetChild(i).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Reads the profile's owner marine and shows the nested icon only when that marine is in
    /// withSanguinius; otherwise it hides the icon.
    /// </summary>
    private void DeathShroud(GameObject profile)
    {
        GameObject marine = profile.GetComponent<Profile>().GetOwner();
        if (withSanguinius.gameObjectList.Contains(marine))
        {
            profile.transform.GetChild(4).gameObject.transform.GetChild(0).GetComponent<Image>().enabled = true;
        }
        else
        {
            profile.transform.GetChild(4).gameObject.transform.GetChild(0).GetComponent<Image>().enabled = false;
        }
    }
}
