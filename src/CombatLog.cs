using TMPro;
using UnityEngine;

/// <summary>
/// The HUD's combat log: each CombatDialogue_GE line (ending in "\n") is added to its text.
/// </summary>
public class CombatLog : MonoBehaviour
{
    [SerializeField] TMP_Text logText;

    public void AddLine(string text)
    {
        logText.text += text;
    }
}
