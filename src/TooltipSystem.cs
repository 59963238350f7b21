/*
 * Gives every trigger static Show and Hide calls that reach one shared Tooltip, keeping the first
 * TooltipSystem to wake and destroying later copies.
 */
using UnityEngine;

public class TooltipSystem : MonoBehaviour
{
    private static TooltipSystem _instance;
    public Tooltip tooltip;

    private static TooltipSystem current;

    public static TooltipSystem Instance { get { return _instance;}}

        private void Awake(){
            if(_instance != null && _instance != this){
                Destroy(gameObject);
            } else {
                _instance = this;
            }
            // A duplicate being destroyed leaves current on the one that stays.
            current = _instance;
        }

    /// <summary>
    /// Static calls go through current, set only in Awake, so a TooltipSystem must have woken
    /// before any trigger calls these.
    /// </summary>
    public static void Show(string content){
        current.tooltip.SetText(content);
        current.tooltip.gameObject.SetActive(true);
    }

    public static void Hide(){
        current.tooltip.gameObject.SetActive(false);
    }
}
