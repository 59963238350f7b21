/*
 * Draws a marine's wounds per body location and prints each location's effect. All child images
 * are switched off first. For each of head, torso, arms and legs with a positive count, that many
 * wound images under the location are switched on and an effect line is built. A zero or negative
 * count shows "Fit For Full Duty". A unit named "Anarg" gets "Black Rage" texts with bonuses in
 * place of penalties on head, arms and legs. Modifier values come from WhoAmI, and percentages are
 * computed here from the count.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Wounds_CS : MonoBehaviour
{
    [SerializeField]
    private GameObject head;
    [SerializeField]
    private GameObject torso;
    [SerializeField]
    private GameObject arms;
    [SerializeField]
    private GameObject legs;
    [SerializeField]
    private GameObject headText;
    [SerializeField]
    private GameObject torsoText;
    [SerializeField]
    private GameObject armText;
    [SerializeField]
    private GameObject legText;

    public void UpdateWounds(GameObject marine)
    {
        WhoAmI script = marine.GetComponent<WhoAmI>();
        int h = script.GetHeadWounds();
        int t = script.GetTorsoWounds();
        int a = script.GetArmWounds();
        int l = script.GetLegWounds();

        // Every Image under this object is turned off, not only the wound images, so a previous
        // marine's marks never remain.
        foreach (Image img in GetComponentsInChildren<Image>())
        {
            img.enabled = false;
        }

        if(h > 0)
        {
            HeadWounds(script, h);
        }
        else
        {
            BlankText(headText);
        }

        if(t > 0)
        {
            TorsoWounds(t);
        }
        else
        {
            BlankText(torsoText);
        }

         if(a > 0)
        {
            ArmWounds(script, a);
        }
         else
        {
            BlankText(armText);
        }

         if(l > 0)
        {
            LegWounds(script, l);
        }
        else
        {
            BlankText(legText);
        }
    }

    private void HeadWounds(WhoAmI script, int wounds)
    {
        ChildCycle(head, wounds);

        int toHit = script.GetToHitMod();
        string effect;
        int fov;

        // The name comes from GetMe(), not from this script's own object.
        if(script.GetMe().name == "Anarg")
        {
            // Example: 2 head wounds on Anarg give FoV +20% and melee cooldown -35%, while another
            // marine gets FoV -40%. Anarg with more than 3 wounds shows melee 0.
            fov = 10 * wounds;
            int melee;
            switch (wounds)
            {
                case 1:
                    melee = 20;
                    break;

                case 2:
                    melee = 35;
                    break;

                case 3:
                    melee = 50;
                    break;

                default:
                    melee = 0;
                    break;
            }
        effect = "Black Rage: +" + toHit.ToString() + " to hit, FoV +" + fov + "% Melee Cooldown -" + melee + "%";
        }
        else
        {
                fov = 20  * wounds;
                // The to-hit value is printed without an added sign, unlike the Black Rage line,
                // which prefixes "+".
                effect = toHit.ToString() + " to hit, FoV -" + fov + "%";
        }
        
        UpdateWoundEffects(headText, effect);
    }

    private void TorsoWounds(int wounds)
    {
        ChildCycle(torso, wounds);

        string effect;
        
        // A count above 3 leaves the torso text empty.
        switch (wounds)
        {
            case 1:
                effect = "No GWM";
                break;

            case 2:
                effect = "No GWM or Heal";
                break;
                
            case 3:
                effect = "No GWM or Heal, Take 1 Extra Damage Per Hit";
                break;

            default:
                effect = "";
                break;
        }

        UpdateWoundEffects(torsoText, effect);
    }

    private void ArmWounds(WhoAmI script, int wounds)
    {
        ChildCycle(arms, wounds);

        int toHit = script.GetToHitMod();
        int melee = script.GetDamageMod();
        
        string effect;
        
        if(script.GetMe().name == "Anarg")
        {
            // The damage modifier gets a "+" prefix only on the Black Rage line.
            effect = "Black Rage: +" + toHit.ToString() + " to hit, Melee Dmg +" + melee.ToString();
        }
        else
        {
            effect = toHit.ToString() + " to hit, Melee Dmg " + melee.ToString();
        }

        UpdateWoundEffects(armText, effect);
    }

    private void LegWounds(WhoAmI script, int wounds)
    {
        ChildCycle(legs, wounds);

        int init = script.GetInitMod();
        int speed;
        
        string effect;
        
        if(script.GetMe().name == "Anarg")
        {
            // Example: 3 leg wounds give Anarg Speed +30%, while another marine gets Speed -60%.
            speed = 10 * wounds;
            effect = "Black Rage: +" + init.ToString() + " Initiative, Speed +" + speed.ToString() + "%";
        }
        else
        {
            speed = 20 * wounds;
            effect = init.ToString() + " to initiative, Speed -" + speed.ToString() + "%";
        }

        UpdateWoundEffects(legText, effect);
    }

    private void ChildCycle(GameObject parent, int count)
    {
        // Enables the first count children in order, so the parent needs at least count children,
        // each with an Image.
        for (int i = 0; i < count; i++)
        {
            parent.transform.GetChild(i).GetComponent<Image>().enabled = true;
        }

    }

    private void UpdateWoundEffects(GameObject textObj, string text)
    {
        TextMeshProUGUI textMesh = textObj.GetComponent<TextMeshProUGUI>();
        textMesh.text = text;

    }

    private void BlankText(GameObject textObj)
    {
        TextMeshProUGUI textMesh = textObj.GetComponent<TextMeshProUGUI>();
        // Shown for any location whose wound count is zero or below.
        textMesh.text = "Fit For Full Duty";
    }
}
