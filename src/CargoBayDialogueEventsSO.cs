/*
 * Routes dialogue event names for one area to handler methods; DialogueEventsSO forwards here when
 * the area is "Cargo Bay".
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/Dialogue/Cargo Bay Dialogue Events SO")]
public class CargoBayDialogueEventsSO : ScriptableObject
{
    public void EventSort(string name)
    {
        // Matching is exact and case-sensitive; a name with no case falls through and nothing
        // runs.
        switch(name)
        {
            case "CBtoER":
                CBtoERDoor();
                break;

            case "CBtoWS":
                CBtoWSDoor();
                break;

            // These scenery names are the same strings ScenerySO switches on, so one object name
            // can drive both.
            case "Scenery_CarnifexCorpse":
                CarnifexCorpseScenery();
                break;

            case "Scenery_LastStand":
                LastStandWestScenery();
                break;

            case "Scenery_LastStandEast":
                LastStandEastScenery();
                break;
        }
    }

    private void CBtoERDoor()
    {

    }

    private void CBtoWSDoor()
    {

    }

    private void CarnifexCorpseScenery()
    {

    }

    private void LastStandWestScenery()
    {

    }

    private void LastStandEastScenery()
    {

    }
}
