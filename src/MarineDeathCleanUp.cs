/*
 * Plays the death animation and runs the death cycle for every marine in the withSanguinius list
 * that is still active in the hierarchy.
 */
using UnityEngine;
using UnityEngine.UI;

public class MarineDeathCleanUp : MonoBehaviour
{
    [SerializeField] private ListSO withSanguinius;
    [SerializeField] private AnimationSO animSO;

    public void MarineCleanUp()
    {
        if(withSanguinius.gameObjectList.Count > 0)
        {
            foreach(GameObject marine in withSanguinius.gameObjectList)
            {
                // Inactive entries are skipped.
                if(marine.activeInHierarchy)
                {
                    animSO.Death(marine);
                    marine.GetComponentInChildren<MarineDeath>().DeathCycle(marine);
                }
            }
        }
    }
}
