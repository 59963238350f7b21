/*
 * Runs scene-setup responses for the cargo bay: marking the chosen formation button, hiding button
 * backgrounds, switching off a marine's FindTargets behaviour and raising the multiple-marine UI
 * event.
 */
using UnityEngine;
using TMPro;
using Pathfinding;

[CreateAssetMenu(menuName = "Scriptable Objects/Scene Loading/Cargo Bay Scene Loading SO")]
public class SceneLoadingSO : ScriptableObject
{
    [SerializeField] GameObject combatManager;

    public MultipleMarineUI_GE multipleUI;

    public void FormationSet(GameObject button)
    {
        // Chooses by the button object's name: "Double Line" shows the sprite on child 0, while
        // "Pyramid" and "Pentagon" hide it; any other name changes nothing.
        switch (button.name)
        {
            case "Double Line":
                button.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = true;
                break;

            case "Pyramid":
                button.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
                break;

            case "Pentagon":
                button.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
                break;

        }
    }

    public void ButtonBackgrounds(GameObject button)
    {
        button.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
    }
    
    public void DisableCombatScripts(GameObject marine)
    {
        // Only the first FindTargets found on the marine or its children is disabled.
        marine.GetComponentInChildren<FindTargets>().enabled = false;
    }

    public void InitialUI()
    {
        multipleUI.Raise();
    }
}
