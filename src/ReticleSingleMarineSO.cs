/*
 * Places a movement reticle for one marine at its move target and removes it again by name.
 * ReticleCycle and DestroyReticle act only when the event's mover is also its listener. A reticle
 * is spawned only for a marine in the selected-units list. The old reticle is destroyed before the
 * new one is made, which keeps one per marine.
 */
using UnityEngine;

[CreateAssetMenuAttribute(menuName = "Scriptable Objects/Movement/Reticle Generation SO")]
public class ReticleSingleMarineSO : ScriptableObject
{
    [SerializeField] private ListSO unitsSelected;
    [SerializeField] private GameObject reticle;

    [SerializeField] private UtilitiesSO utils;
    public void ReticleCycle(MovementEventData moveData)
    {
        GameObject mover = moveData.mover;
        GameObject listener = moveData.listener;
        // Reference equality, so only the listener that is itself the mover goes on.
        if (mover == listener)
        {
            foreach (GameObject unit in unitsSelected.gameObjectList)
            {
                if (unit == mover)
                {
                    InstantiateReticle(moveData);
                }
            }
        }
    }

    private void InstantiateReticle(MovementEventData moveData)
    {
        string marine = moveData.mover.name;
        // targetLoc is a Vector2, so the reticle is placed at z = 0.
        Vector2 spawnPosition = moveData.targetLoc;
        // Clears the previous reticle first; the mover == listener check inside passes because
        // ReticleCycle has already made it.
        DestroyReticle(moveData);

        GameObject reticleToMove = Instantiate(reticle, spawnPosition, Quaternion.identity);
        // The name must be "<marine>_reticle" for the Find calls below to locate it.
        reticleToMove.name = marine + "_reticle";
    }

    public void DestroyReticle(MovementEventData moveData)
    {
        GameObject mover = moveData.mover;
        GameObject listener = moveData.listener;

        if (mover == listener)
        {
            string marineName = moveData.mover.name;

            // Only these five names are handled; a reticle for any other marine is never destroyed
            // here.
            switch (marineName)
            {
                case "Adalon":
                    // Find returns only active objects, and Destroy takes effect at the end of the
                    // frame.
                    Destroy(GameObject.Find("Adalon_reticle"));
                    break;
                case "Anarg":
                    Destroy(GameObject.Find("Anarg_reticle"));
                    break;
                case "Cernd":
                    Destroy(GameObject.Find("Cernd_reticle"));
                    break;
                case "Gesen":
                    Destroy(GameObject.Find("Gesen_reticle"));
                    break;
                case "Tazok":
                    Destroy(GameObject.Find("Tazok_reticle"));
                    break;
            }
        }
    }

    /// <summary>
    /// The same removal without the mover/listener check, for callers that have only a name.
    /// </summary>
    public void DestroyReticleRotateForm(string marineName)
    {
        switch (marineName)
        {
            case "Adalon":
                Destroy(GameObject.Find("Adalon_reticle"));
                break;
            case "Anarg":
                Destroy(GameObject.Find("Anarg_reticle"));
                break;
            case "Cernd":
                Destroy(GameObject.Find("Cernd_reticle"));
                break;
            case "Gesen":
                Destroy(GameObject.Find("Gesen_reticle"));
                break;
            case "Tazok":
                Destroy(GameObject.Find("Tazok_reticle"));
                break;
        }
    }
}
