using UnityEngine;

/// <summary>
/// Thin wrapper that passes this animator object to AnimationSO. The tyranid root is cached on
/// enable for state checks.
/// </summary>
public class Animation_Methods_Ty : MonoBehaviour
{
    [SerializeField] AnimationSO animSO;      // reference to animationSO
    [SerializeField] UtilitiesSO utils;       // reference to the utilities class
    [SerializeField] WhoAmITy whoAmITy;       // reference to WhoAmITy
    GameObject tyranid;                       // the tyranid object

    void OnEnable()                           // set tyranid
    {
        tyranid = whoAmITy.GetMe();
    }

    public void MoveTyranids(float angle, int tyranidType)  // call to animSO
    {
        animSO.MoveTyranids(gameObject, angle, tyranidType);
    }

    /// <summary>
    /// The idle animation is skipped while attacking so it cannot cut off an attack animation.
    /// </summary>
    public void IdleTyranids(float angle, int tyranidType)   // call to animSO
    {
        if (!tyranid.GetComponent<Tyranid_States>().GetStateAttacking())
        {
            animSO.IdleTyranids(gameObject, angle, tyranidType);
        }
    }

    public void MeleeTyranid(float angle, int tyranidType)   // call to animSO
    {
        animSO.MeleeTyranid(gameObject, angle, tyranidType);
    }

    public void RangedAtkTyranid(float angle, int tyranidType)  // call to animSO
    {
        animSO.RangedAtkTyranid(gameObject, angle, tyranidType);
    }

    public void DeathTyranid(int tyranidType)  // call to animSO
    {
        animSO.DeathTyranid(gameObject, tyranidType);
    }
}
