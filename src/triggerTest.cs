/*
 * Destroys any object tagged Termagant or Hormagaunt that enters this trigger.
 */
using UnityEngine;

public class triggerTest : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.CompareTag("Termagant") || col.gameObject.CompareTag("Hormagaunt"))
        {
            Destroy(col.gameObject);
        }
    }
}
