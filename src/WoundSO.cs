using UnityEngine;

/// <summary>
/// Decides whether a marine gains a lasting wound and to which body part, then reports the result
/// to the combat log.
/// </summary>
[CreateAssetMenu(menuName ="Scriptable Objects/Combat/WoundSO")]
public class WoundSO : ScriptableObject
{

    public CombatDialogue_GE combatDialogueGE;

    public void ReceiveWoundCheck(GameObject marine)
    {
       // Random.Range with floats is inclusive on both ends, so this gives very close to a 50%
       // chance of rolling for a wound.
       if(UnityEngine.Random.Range(0.0f,1.0f) < 0.5f)
        {
            WoundRoll(marine);
        }
       else
        {
            string message = "<color=#ff4d4d>" + marine.name + "</color=#ff4d4d>" + " avoided being wounded!" + "\n";
            combatDialogueGE.Raise(message);
        }
            
    }

    /// <summary>
    /// Rerolls 1 to 4 until CheckForWound returns false, then records that location. If
    /// CheckForWound returns true for all four values, there is no location left and no roll.
    /// </summary>
    private void WoundRoll(GameObject marine)
    {
        WhoAmI whoAmI = marine.GetComponent<WhoAmI>();
        bool wounded = !(whoAmI.CheckForWound(1) && whoAmI.CheckForWound(2) && whoAmI.CheckForWound(3) && whoAmI.CheckForWound(4));
        
        while (wounded)
        {
            // The int overload excludes 5, so the roll is 1 to 4, matching the four cases in
            // GenerateWound.
            int roll = UnityEngine.Random.Range(1, 5);
            wounded = whoAmI.CheckForWound(roll);

            if (wounded == false)
            {
                GenerateWound(roll, whoAmI);
            }
        }

    }

    /// <summary>
    /// woundValue 1 to 4 maps to head, arm, leg and chest. Any other value passes the placeholder "
    /// " to GainWound.
    /// </summary>
    private void GenerateWound(int woundValue, WhoAmI whoAmI)
    {
        string wound = " ";

        switch (woundValue)
        {
            case 1:
                wound = "head";
                break;
            case 2:
                wound = "arm";
                break;
            case 3:
                wound = "leg";
                break;
            case 4:
                wound = "chest";
                break;
        }
        //add wound whoAmI then run a get and stash in message combatDialogueGE
        whoAmI.GainWound(wound);
        GameObject who = whoAmI.GetMe();
        string message = "<color=#ff4d4d>" + who.name + " " + "</color=#ff4d4d> is wounded in the " + wound + "!" + "\n";
        combatDialogueGE.Raise(message);
    }
}
