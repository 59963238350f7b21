/*
 * Shows a marine's health, 0 to 12, on three profile images so the portrait shows how hurt he is.
 * Health is read as three bars of four points each, filled in the order chest, arm, head. Each
 * part shows one of five sprites for 0 to 4 points in its own bar. HealMarines applies the whole
 * scale, while GenewroughtMight only reacts to the bar boundaries 4, 8 and 12.
 */
using UnityEngine.UI;
using UnityEngine;

[CreateAssetMenu(menuName ="Scriptable Objects/Healing/Healing SO")]
public class HealingSO : ScriptableObject
{
    /// <summary>
    /// These five sprites form one scale per body part, from no points left in that part's bar up
    /// to all four points.
    /// </summary>
    [SerializeField] private Sprite gone;
    [SerializeField] private Sprite oneQ; //bloody
    [SerializeField] private Sprite half; //bruised
    [SerializeField] private Sprite threeQ; //dirty
    [SerializeField] private Sprite full;

    public void HealMarines(GameObject marineProfile, int health)
    {
        // The profile must have the head, arm and chest images as its first three children, in
        // that order; GetChild fails if an index is missing.
        Image head = marineProfile.transform.GetChild(0).GetComponent<Image>();
        Image arm = marineProfile.transform.GetChild(1).GetComponent<Image>();
        Image chest = marineProfile.transform.GetChild(2).GetComponent<Image>();

        // Example: health 6 leaves the chest bar full (4 points) and puts 2 points in the arm bar,
        // so the arm shows half and the head shows gone. Values outside 0 to 12 match no case and
        // leave the sprites as they were.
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

    public void GenewroughtMight(GameObject marineProfile, int health)
    {
        Image head = marineProfile.transform.GetChild(0).GetComponent<Image>();
        Image arm = marineProfile.transform.GetChild(1).GetComponent<Image>();
        Image chest = marineProfile.transform.GetChild(2).GetComponent<Image>();

        // Only 4, 8 and 12 are handled, and each sets every part to either gone or full; any other
        // health leaves the sprites unchanged.
        switch (health)
        {
            case 8:
                head.sprite = gone;
                arm.sprite = full;
                chest.sprite = full;
                break;
            case 4:
                head.sprite = gone;
                arm.sprite = gone;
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
