/*
 * When a collider tagged Circle stays in this trigger, it starts the CBtoER door fight and
 * deactivates itself, so it fires once per activation.
 */
using UnityEngine;

//upon collider triggered, switch doors, spawn tyranids
public class SwitchingDoorsTriggerCB : MonoBehaviour
{
    [SerializeField]
    private CargoBayFights cargoBayFights;

    private void OnTriggerStay2D(Collider2D col)
    {
        if (col.CompareTag("Circle"))
        {
            cargoBayFights.CBtoEROpenStarter(gameObject);
            gameObject.SetActive(false);
        }
    }
}
