using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// On the "Lore Panel". Static Show fills it with a lore entry and opens it; ClosePanel closes it.
/// </summary>
public class PopupPanel : MonoBehaviour
{
    private static PopupPanel current;

    [SerializeField] private TextMeshProUGUI nameText;
    [SerializeField] private TextMeshProUGUI descriptionText;
    [SerializeField] private Image image;

    private void Awake()
    {
        current = this;
    }

    //LoreClickable
    public static void Show(LoreData loreData)
    {
        current.nameText.text = loreData.Name;
        current.descriptionText.text = loreData.Description;
        current.image.sprite = loreData.sprite;
        current.gameObject.SetActive(true);
    }
}
