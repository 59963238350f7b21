using UnityEngine;

/// <summary>
/// Sends a tyranid to the order script whose exact order string matches; the strings must equal
/// those stored in the tyranid's state.
/// </summary>
public class OrdersSort : MonoBehaviour
{
    [SerializeField] GameObject lowArmorAttack;
    [SerializeField] GameObject carnifexPen;
    [SerializeField] GameObject assassinate;
    [SerializeField] GameObject aloneInTheDark;
    [SerializeField] TyranidAISO tyAISO;

    /// <summary>
    /// Answers GiveOrders_GE: each manoeuvre whose slot is free goes to the marine its picker names,
    /// in the order the switch below lists them. The pen has no picker of its own; it takes the
    /// marine whose mean distance CalculateLargestAverageDistance measures, the most isolated one.
    /// </summary>
    public void GiveTheOrders()
    {
        if (lowArmorAttack.GetComponent<LowArmorAttack>().LowArmorAttackReady())
        {
            tyAISO.LowArmorAttackManuever(tyAISO.AttackLowArmorMarine());
        }
        if (carnifexPen.GetComponent<CarnifexPen>().CarnifexPenAvailable())
        {
            tyAISO.CarnifexPen(tyAISO.AloneInTheDark());
        }
        if (aloneInTheDark.GetComponent<AloneInTheDark>().AloneAvailable())
        {
            tyAISO.AloneInTheDarkManuever(tyAISO.AloneInTheDark());
        }
    }

    public void SortTheOrders(GameObject tyranid, string orders)
    {
        switch (orders)
        {
            case "Low Armor Attack":
                lowArmorAttack.GetComponent<LowArmorAttack>().GrindHimDown(tyranid);
                break;
            case "Carnifex Pen":
                carnifexPen.GetComponent<CarnifexPen>().MovementUpdate(tyranid);
                break;
            case "Assassinate":
                assassinate.GetComponent<Assassinate>().DestroyTheWretch(tyranid);
                break;
            case "Alone in the Dark":
                aloneInTheDark.GetComponent<AloneInTheDark>().Alone(tyranid);
                break;
            // An unknown order still resumes the combat loop, otherwise the tyranid's coroutine
            // would wait forever on resumeLoop.
            default:
                Debug.Log("No such order: " + orders);
                tyranid.GetComponentInChildren<NonSynapse_Behavior>().ResumeCombatLoop();
                break;
        }
    }
}
