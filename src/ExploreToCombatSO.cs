using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/States/Explore to Combat SO")]
public class ExploreToCombatSO : ScriptableObject
{
    private GameObject combatManager;

    void OnEnable()
    {
        combatManager = GameObject.Find("Combat Manager");
    }

    public void EnableCombatScripts(GameObject marine)
    {
        marine.GetComponentInChildren<FindTargets>().enabled = true;
    }

    public void StartCombatManager()
    {
        // Found again when the asset loaded before the scene, or the scene was reloaded.
        if (combatManager == null)
        {
            combatManager = GameObject.Find("Combat Manager");
        }
        combatManager.GetComponent<Combat_Manager>().enabled = true;
    }
}
