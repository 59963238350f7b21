using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On the Dialogue Manager. Shows a DialogueSO entry in the dialogue box and follows the numbered
/// responses. Responses holds one response a line; a line may end in ">" and the key it leads to,
/// a line without one ends the dialogue.
/// </summary>
public class DialogueManager : MonoBehaviour
{
    [SerializeField] private DialogueSO dialogueSO;
    [SerializeField] private TMP_Text dialogueText;
    [SerializeField] private Image picture;

    public Dialogue_GE dialogueGE;
    public DialogueEnd_GE dialogueEndGE;

    private string[] responses = new string[0];
    private GameObject interlocutor;

    //Dialogue_GE_Listener
    public void ShowDialogue(string key, GameObject interlocutor)
    {
        DialogueSOData entry = dialogueSO.Get(key);
        if (entry == null)
        {
            return;
        }
        this.interlocutor = interlocutor;
        responses = entry.Responses.Split('\n');
        string shown = entry.Text;
        for (int i = 0; i < responses.Length; i++)
        {
            shown += "\n" + (i + 1) + ". " + responses[i].Split('>')[0];
        }
        dialogueText.text = shown;
        picture.sprite = entry.sprite;
        picture.enabled = entry.sprite != null;
    }

    //ResponseBtn_GE_Listener; a number not offered does nothing.
    public void Respond(int refNum)
    {
        if (refNum < 1 || refNum > responses.Length)
        {
            return;
        }
        string[] response = responses[refNum - 1].Split('>');
        if (response.Length > 1)
        {
            dialogueGE.Raise(response[1], interlocutor);
        }
        else
        {
            responses = new string[0];
            picture.enabled = false;
            dialogueEndGE.Raise();
        }
    }
}
