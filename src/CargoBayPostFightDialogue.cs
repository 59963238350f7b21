/*
 * Turns fightOver notifications into post-fight dialogue. Fight numbers 1 to 3 each map to a
 * dialogue key, which SendDialogue raises with this object as the interlocutor.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CargoBayPostFightDialogue : MonoBehaviour
{
    [SerializeField]
    private DialogueSO dialogueSO;

    [SerializeField]
    private ListSO unitList;

    public Dialogue_GE dialogueGE;
    public DialogueStart_GE dialogueStartGE;

    public void FightOver(GameObject interlocutor, int fightNum)
    {
        // Fight 1 counts only when it comes from an object named CBtoER or CBtoWS. Fights 2 and 3
        // are answered whatever the interlocutor, and other numbers get no dialogue.
        if (interlocutor.name == "CBtoER" || interlocutor.name == "CBtoWS")
        {
            if (fightNum == 1)
            {
                StartCoroutine(FirstFightOver());
            }
        }
        if (fightNum == 2)
        {
            string key = "CBtoEROpenOver";
            SendDialogue(key, gameObject);
        }
        if (fightNum == 3)
        {
            string key = "CBtoWSHoldoutOver";
            SendDialogue(key, gameObject);
        }
    }

    private IEnumerator FirstFightOver()
    {
        yield return new WaitForSeconds(1f);
        string key;
        var cernd = GameObject.Find("Cernd");
        // The Cernd variant plays only if the scene object named Cernd is in unitList.
        if (unitList.gameObjectList.Contains(cernd))
        {
            key = "CargoBayPostFight1Cernd";
        }
        else
        {
            key = "CargoBayPostFight1";
        }
        SendDialogue(key, gameObject);
    }

    private void SendDialogue(string key, GameObject interlocutor)
    {
        // The dialogue-start event goes out before the keyed dialogue itself.
        dialogueStartGE.Raise();
        dialogueGE.Raise(key, interlocutor);
    }
}
