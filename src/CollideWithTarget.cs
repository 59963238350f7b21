/*
 * Copies the marine's current combat target into a private field each time this object's 2D
 * collider starts a collision.
 */
using UnityEngine;

public class CollideWithTarget : MonoBehaviour
{
    [SerializeField] private GameObject marine;
    private GameObject target;
    public Combat_Marines combatMarines;

    // Start is called before the first frame update
    void Start()
    {
        combatMarines = marine.GetComponentInChildren<Combat_Marines>();
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        // The null-conditional keeps this from throwing if no Combat_Marines was found under the
        // marine.
        target = combatMarines?.target;
    }
}
