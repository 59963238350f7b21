/*
 * Writes the given marine's GameObject name into this object's TextMeshProUGUI label.
 */
using UnityEngine;
using TMPro;


public class NamePlate : MonoBehaviour
{

    public void UpdateName(GameObject marine)
    {
        TextBuilder(marine);
    }

    private void TextBuilder(GameObject marine)
    {
        TextMeshProUGUI textMeshPro = GetComponent<TextMeshProUGUI>();
        textMeshPro.text = marine.name;

    }
}
