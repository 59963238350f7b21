/*
 * Keeps a marker image in step with a marine's AI flag. UpdateMarineAI reads the flag from
 * MarineStates, and ToggleClicked flips the local copy, redraws it and raises AIToggle with the
 * new value.
 */
using UnityEngine;
using UnityEngine.UI;

public class MarineAI_CS : MonoBehaviour
{
    Image image;
    bool aiOn;
    public AIToggle_GE toggleAI;
    
    public void UpdateMarineAI(GameObject input)
    {
        FindMarine(input);
    }

    public void ToggleClicked()
    {
        if(aiOn)
        {
            aiOn = false;
        }
        else
        {
            aiOn = true;
        }
        
        SetMarineAI(aiOn);
        // The marine itself is not changed here; listeners of the event receive the new value.
        toggleAI.Raise(aiOn);
    }

    private void FindMarine(GameObject input)
    {
        MarineStates marine = input.GetComponent<MarineStates>();

        aiOn = marine.GetMarineAI();
        
        SetMarineAI(aiOn);
    }

    private void SetMarineAI( bool isAI)
    {
        // Takes the first Image found, which may be this object's own.
        image = GetComponentInChildren<Image>();
        
        if(isAI)
        {
            image.enabled = true;
        }
        else
        {
            image.enabled = false;
        }

    }

}
