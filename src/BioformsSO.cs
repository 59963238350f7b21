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
    /// Holds a number whose meaning is set by the code that reads it.
    /// </summary>
    public int type;

    public bool synapse;

    /// <summary>
    /// Separate hit values apply against normal and synapse targets.
    /// </summary>
    public int hitsOnNormal;

    public int hitsOnSynapse;

    public string meleeAttack;

    public string rangedAttack;
}
