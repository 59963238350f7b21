/*
 * Asset holding references to the HUD's weapon, formation and control buttons, plus a runtime set
 * that callers fill through AddToList.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/UI/UI Button Container SO")]
public class UIButtonsSO : ScriptableObject
{
    public GameObject meleeBtn;
    public GameObject rifleBtn;
    public GameObject pistolBtn;
    public GameObject wo1Btn;
    public GameObject wo2Btn;
    public GameObject wo3Btn;
    public GameObject grenadeBtn;

    public GameObject dlForm;
    public GameObject pnForm;
    public GameObject pyForm;

    public GameObject menuBtn;
    public GameObject pauseBtn;
    public GameObject marineAIBtn;
    public GameObject synpaseBtn;

    /// <summary>
    /// The HashSet ignores duplicate adds. Unity does not serialize it, and OnDisable clears it, so
    /// its entries do not outlive the asset being disabled.
    /// </summary>
    public HashSet<GameObject> buttonList = new HashSet<GameObject>();

    public void AddToList(GameObject button)
    {
        buttonList.Add(button);
    }

    private void OnDisable()
    {
        buttonList.Clear();
    }
}
