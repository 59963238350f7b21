using System.Collections;
using UnityEngine;

/// <summary>
/// On the Effect Spawner. An explosion puts the blast (a "Push"-tagged collider, which
/// ExplosionResponse answers by knocking the marine down) at the exploding object for a moment,
/// a hit flashes on its target, and a dead tyranid leaves a corpse.
/// </summary>
public class EffectSpawner : MonoBehaviour
{
    [SerializeField] private GameObject explosionPrefab;
    [SerializeField] private GameObject weaponEffectPrefab;
    [SerializeField] private GameObject tyranidCorpsePrefab;

    //ExplosionEffect_GE_Listener
    public void Explosion(GameObject obj)
    {
        StartCoroutine(Blast(Instantiate(explosionPrefab, obj.transform.position, Quaternion.identity)));
    }

    //WeaponEffect_GE_Listener: a grenade has no tyranid target, so its flash goes where its blast lands.
    public void WeaponEffect(GameObject marine, GameObject tyranid)
    {
        Vector3 at = tyranid != null ? tyranid.transform.position : (Vector3)marine.GetComponentInChildren<Combat_Marines>().GetGrenadeTargetLoc();
        StartCoroutine(Blast(Instantiate(weaponEffectPrefab, at, Quaternion.identity)));
    }

    //SpawnCorpseTy_GE_Listener: the corpse stays where the tyranid fell.
    public void TyranidCorpse(GameObject deadBug)
    {
        Instantiate(tyranidCorpsePrefab, deadBug.transform.position, Quaternion.identity).name = deadBug.name + " Corpse";
    }

    private IEnumerator Blast(GameObject blast)
    {
        yield return new WaitForSeconds(0.5f);
        Destroy(blast);
    }
}
