/*
 * Hides this object's sprite renderer on Start, so the reticle begins invisible.
 */
using UnityEngine;
public class ReticleBehavior : MonoBehaviour
{
    SpriteRenderer spriteRend;
    void Start()
    {
        spriteRend = gameObject.GetComponent<SpriteRenderer>();
        spriteRend.enabled = false;
    }
}
