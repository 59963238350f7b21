/*
 * Looks up the lore entry whose key is the marine's object name plus "CS" and shows its
 * description.
 */
using UnityEngine;
using TMPro;

public class Lore_CS : MonoBehaviour
{
    [SerializeField]
    private LoreManagerSO loreManager;
    [SerializeField]
    private TextMeshProUGUI textMesh;

    public void UpdateLoreCS(GameObject marine)
    {
        string loreKey = marine.name + "CS";
        LoreData loreData = loreManager.Get(loreKey);
        textMesh.text = loreData.Description;
    }
}
