/*
 * Drives the tooltip panel: each frame it follows the mouse, and SetText fills or hides the text
 * and chooses whether the layout wraps it.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Tooltip : MonoBehaviour
{
    public TextMeshProUGUI content;
    public LayoutElement layout;
    public RectTransform rectTransform;
    GameObject tooltipObj;
    public int characterWrapLimit;
    Camera myCam;

    private void Awake(){
        rectTransform = GetComponent<RectTransform>();
    }

    private void Start(){
        tooltipObj = GameObject.Find("Tooltip");
        myCam = Camera.main;
        tooltipObj.gameObject.SetActive(false);
    }

    private void Update(){
        Vector2 position = myCam.ScreenToWorldPoint(Input.mousePosition);
        // For a converted position of (960, 540) on a 1920×1080 screen, pivotX is 960 / 1920 + 1 =
        // 1.5 and pivotY is 0.5.
        float pivotX = position.x / Screen.width + 1f;
        float pivotY = position.y / Screen.height;
        rectTransform.pivot = new Vector2(pivotX,pivotY);
        transform.position = position;
    }
    public void SetText( string text){
        if(string.IsNullOrEmpty(text)){
            content.gameObject.SetActive(false);
        } else {
            content.gameObject.SetActive(true);
            content.text = text;
        }
        

        // The layout element is enabled only for text longer than characterWrapLimit; on empty
        // input content.text keeps the previous string, so that length is measured.
        int length = content.text.Length;
        layout.enabled = (length > characterWrapLimit);
    }
}
