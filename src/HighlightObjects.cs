using UnityEngine;

/// <summary>
/// Tints this interactable's sprite while HighlightInteractable shows the interactables.
/// </summary>
public class HighlightObjects : MonoBehaviour
{
    [SerializeField] private ListSO highlightList;
    [SerializeField] private Color highlightColor = Color.yellow;
    private SpriteRenderer spriteRenderer;
    private Color normalColor;

    // Start, not Awake: LevelOne_SceneLoad clears highlightList in its Awake.
    private void Start()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
        normalColor = spriteRenderer.color;
        highlightList.AddToList(gameObject);
    }

    public void HighlightObject()
    {
        spriteRenderer.color = highlightColor;
    }

    public void DownlightObject()
    {
        spriteRenderer.color = normalColor;
    }
}
