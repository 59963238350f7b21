/*
 * Hides this object's sprite at Start, leaving the object and its scripts running.
 */
using UnityEngine;

public class ReticleOff : MonoBehaviour
{
    private void Start()
    {
        gameObject.GetComponent<SpriteRenderer>().enabled = false;
    }
}
