/*
 * When a Tyranid-tagged collider enters this trigger, raises the Tyranid death event with that
 * object and its bioform type.
 */
using UnityEngine;

public class OutOfBounds : MonoBehaviour
{
    public DeathTyranid_GE deathTy;

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("Tyranid"))
        {
            var id = col.gameObject.GetComponent<BioformType>().GetBioformType();
            deathTy.Raise(col.gameObject, id);
        }
    }
}
