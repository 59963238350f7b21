/*
 * Colliding with a Push-tagged object plays this object's fall animation and raises a damage event
 * carrying 2.
 */
using UnityEngine;

public class ExplosionResponse : MonoBehaviour {

    [SerializeField] AnimationSO animSO;
    public TakeDamageMarines_GE takeDamage;

    private void OnCollisionEnter2D(Collision2D col) {
        if (col.gameObject.CompareTag("Push")) {
            animSO.FallAnim(gameObject);
            takeDamage.Raise(gameObject, 2);
        }
    }
}
