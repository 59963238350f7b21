using UnityEngine;

/// <summary>
/// On Trigger 2d script for starting the tyranid swarm at the spawn points
/// </summary>
public class SwarmTriggerCB : MonoBehaviour
{
    [SerializeField]
    private CargoBayFights cargoBayFights;

    /// <summary>
    /// Only an object tagged Circle starts the swarm. The trigger then deactivates itself, so the
    /// swarm fires once.
    /// </summary>
    private void OnTriggerStay2D(Collider2D col)
    {
        if (col.CompareTag("Circle"))
        {
            cargoBayFights.StartSwarm();
            gameObject.SetActive(false);
        }
    }
}
