using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/Tyranids/Bioforms")]
public class BioformsSO : ScriptableObject
{
    public string bioformName;

    public int health;

    public int armor;
    
    public int initiative;

    public int initiativeMod;

    public float speed;

    /// <summary>
    /// The tyranid type, 1 to 6 as NameType numbers them.
    /// </summary>
    public int type;

    public bool synapse;

    /// <summary>
    /// Separate hit values apply without synapse and while a synapse bioform lives.
    /// </summary>
    public int hitsOnNormal;

    public int hitsOnSynapse;

    public string meleeAttack;

    public string rangedAttack;
}
