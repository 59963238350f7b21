/*
 * Remembers a destination and a facing angle for each of five named marines, and clears a marine's
 * moving state when it stops. Lookups switch on the GameObject name, so a marine that is renamed
 * or not among the five is ignored by the setters and gets default values from the getters. The
 * stored values live on this asset, not on the marine.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/Movement/Stop Moving SO")]
public class StopMovingSO : ScriptableObject
{
    [SerializeField] private ReticleSingleMarineSO reticle;

    /// <summary>
    /// An unset destination is Vector2.zero, the same value GetDestination returns for unknown
    /// names, so a zero result cannot tell the two cases apart.
    /// </summary>
    Vector2 adalonDest;
    Vector2 anargDest;
    Vector2 cerndDest;
    Vector2 gesenDest;
    Vector2 tazokDest;

    /// <summary>
    /// Each marine faces 135 until SetAngle stores another value.
    /// </summary>
    float adalonAngle = 135f;
    float anargAngle = 135f;
    float cerndAngle = 135f;
    float gesenAngle = 135f;
    float tazokAngle = 135f;


    public void StopMovingCycle(MovementEventData moveData)
    {
        GameObject mover = moveData.mover;
        GameObject listener = moveData.listener;
        // Only the marine that is both mover and listener clears its moving flag, so one marine's
        // event does not stop the others.
        if(mover == listener)
        {
            // Throws if the mover has no MarineStates on its own GameObject.
            mover.GetComponent<MarineStates>().SetMovingFalse();
        }
    }

    /// <summary>
    /// Case-sensitive name match; an unknown name stores nothing, and GetAngle keeps returning 0
    /// for it.
    /// </summary>
    public void SetAngle(GameObject marine, float angle)
    {
        string marineName = marine.name;
        switch (marineName)
        {
            case "Adalon":
                adalonAngle = angle;
                break;

            case "Anarg":
                anargAngle = angle;
                break;

            case "Cernd":
                cerndAngle = angle;
                break;

            case "Gesen":
                gesenAngle = angle;
                break;

            case "Tazok":
                tazokAngle = angle;
                break;
        }
    }

    /// <summary>
    /// Takes a name string, while GetDestination takes the GameObject; unknown names return 0, not
    /// the 135 default.
    /// </summary>
    public float GetAngle(string name)
    {
        switch (name)
        {
            case "Adalon":
                return adalonAngle;

            case "Anarg":
                return anargAngle;

            case "Cernd":
                return cerndAngle;

            case "Gesen":
                return gesenAngle;

            case "Tazok":
                return tazokAngle;

            default:
                return 0;
        }
    }

    /// <summary>
    /// Overwrites any earlier destination for that marine, so only the last call counts.
    /// </summary>
    public void SetDestination(GameObject marine, Vector2 dest)
    {
        string marineName = marine.name;
        switch(marineName)
        {
            case "Adalon":
                adalonDest = dest;
                break;

            case "Anarg":
                anargDest = dest;
                break;

            case "Cernd":
                cerndDest = dest;
                break;

            case "Gesen":
                gesenDest = dest;
                break;

            case "Tazok":
                tazokDest = dest;
                break;
        }
    }

    /// <summary>
    /// For example, after SetDestination with the Cernd object and (4,2), this returns (4,2) for
    /// Cernd and zero for a name not listed.
    /// </summary>
    public Vector2 GetDestination(GameObject mover)
    {
        string marineName = mover.name;
        switch (marineName)
        {
            case "Adalon":
                return adalonDest;

            case "Anarg":
                return anargDest;

            case "Cernd":
                return cerndDest;

            case "Gesen":
                return gesenDest;

            case "Tazok":
                return tazokDest;

            default:
                return Vector2.zero;
        }
    }
}
