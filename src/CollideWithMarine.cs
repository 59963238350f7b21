/*
 * When this object's 2D collider touches an object tagged "Circle" and this object's
 * Tyranid_States shows no orders, the touched object becomes the target of the NonSynapse_Behavior
 * found on this object or its children.
 */
using UnityEngine;

public class CollideWithMarine : MonoBehaviour
{
    [SerializeField] TyranidCombatSO tyCombatSO;  // reference to the combat system for tyranids
    [SerializeField] NonSynapse_Behavior behavior;// reference to nonSynBehavior
                                                        
    private void OnCollisionEnter2D(Collision2D collision)  // collider registers collisions
    {
        bool orders = gameObject.GetComponent<Tyranid_States>().GetHasOrders();
        if (collision.gameObject.CompareTag("Circle") && !orders)
        {
            GameObject tyranid = gameObject;
            // Each qualifying collision replaces the serialized behavior reference with this
            // lookup.
            behavior = tyranid.GetComponentInChildren<NonSynapse_Behavior>();
            GameObject marine = collision.gameObject;
            behavior.SetTargetMarine(marine);
        }
    }
}
