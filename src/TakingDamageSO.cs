/*
 * Updates a marine's profile portrait after damage, using the same health scale as the healing
 * asset: three four-point bars, chest first, then arm, then head, each drawn with one of five
 * sprites. When the new health is exactly 4 or 8, it also raises the wound event with the marine
 * object.
 */
using UnityEngine.UI;
using UnityEngine;

[CreateAssetMenu(menuName ="Scriptable Objects/Combat/Taking Damage SO")]
public class TakingDamageSO : ScriptableObject
{
    [SerializeField] private Sprite gone;
    [SerializeField] private Sprite oneQ; //bloody
    [SerializeField] private Sprite half; //bruised
    [SerializeField] private Sprite threeQ; //dirty
    [SerializeField] private Sprite full;

    /// <summary>
    /// This event is raised with the marine when health is 4 or 8; it must be assigned on the
    /// asset, or those two cases fail.
    /// </summary>
    public Wound_GE woundGE;

    /// <summary>
    /// marine is only passed on to the wound event. The sprites are read from marineProfile, whose
    /// children 0, 1 and 2 must be the head, arm and chest images.
    /// </summary>
    public void TakeDamageMarines(GameObject marine,GameObject marineProfile, int health)
    {

        Image head = marineProfile.transform.GetChild(0).GetComponent<Image>();
        Image arm = marineProfile.transform.GetChild(1).GetComponent<Image>();
        Image chest = marineProfile.transform.GetChild(2).GetComponent<Image>();

        // The event depends on the value passed, not on the previous health, so another call with
        // 4 or 8 raises it again. Values outside 0 to 12 change nothing.
        switch (health)
        {
            case 0:
                
                head.sprite = gone;
                arm.sprite = gone;
                chest.sprite = gone;
                break;
            case 1:
                head.sprite = gone;
                arm.sprite = gone;
                chest.sprite = oneQ;
                break;
            case 2:
                head.sprite = gone;
                arm.sprite = gone;
                chest.sprite = half;
                break;
            case 3:
                head.sprite = gone;
                arm.sprite = gone;
                chest.sprite = threeQ;
                break;
            case 4:
                head.sprite = gone;
                arm.sprite = gone;
                chest.sprite = full;
                woundGE.Raise(marine); //raise wound for scene with the marine sending his ID
                break;
            case 5:
                head.sprite = gone;
                arm.sprite = oneQ;
                chest.sprite = full;
                break;
            case 6:
                head.sprite = gone;
                arm.sprite = half;
                chest.sprite = full;
                break;
            case 7:
                head.sprite = gone;
                arm.sprite = threeQ;
                chest.sprite = full;
                break;
            case 8:
                head.sprite = gone;
                arm.sprite = full;
                chest.sprite = full;
                // This is the same event as at 4. Here the head bar is empty while the arm and
                // chest are full; at 4 the arm bar is empty as well.
                woundGE.Raise(marine);
                break;
            case 9:
                head.sprite = oneQ;
                arm.sprite = full;
                chest.sprite = full;
                break;
            case 10:
                head.sprite = half;
                arm.sprite = full;
                chest.sprite = full;
                break;
            case 11:
                head.sprite = threeQ;
                arm.sprite = full;
                chest.sprite = full;
                break;
            case 12:
                head.sprite = full;
                arm.sprite = full;
                chest.sprite = full;
                break;
        }
    }
}
