/*
 * Writes one line of marine stats: health out of 12, signed total initiative and current speed
 * rounded to one decimal.
 */
using UnityEngine;
using TMPro;

public class StatsBarCS : MonoBehaviour
{
    public void UpdateStats(GameObject marine)
    {
        TextMeshProUGUI text = GetComponent<TextMeshProUGUI>();
        WhoAmI script = marine.GetComponent<WhoAmI>();

        int health = script.GetHealth();
        int initiative = script.GetInitiative();
        int initMod = script.GetInitMod();
        // Example: initiative 2 and modifier -3 give -1, shown as "-1"; a total of 0 is shown as
        // "+0".
        int initTotal = initiative + initMod;
        float currentSpeed = (float)System.Math.Round(script.CurrentSpeed(), 1);
    

        text.text = "Health " + health.ToString() + "/12 | Initiative " + InitativeCalc(initTotal) + " | Speed: " + currentSpeed.ToString();
    }

    private string InitativeCalc(int total)
    {
        if (total < 0)
        {
            return total.ToString();
        }

        return "+" + total.ToString();
    }
}
