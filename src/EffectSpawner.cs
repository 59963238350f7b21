using System.Collections;
using UnityEngine;

/// <summary>
/// On the Effect Spawner. An explosion puts the blast (a "Push"-tagged collider, which
/// ExplosionResponse answers by knocking the marine down) at the exploding object for a moment.
/// </summary>
public class EffectSpawner : MonoBehaviour
{
    [SerializeField] private GameObject explosionPrefab;

    //ExplosionEffect_GE_Listener
    public void Explosion(GameObject obj)
    {
        StartCoroutine(Blast(Instantiate(explosionPrefab, obj.transform.position, Quaternion.identity)));
    }

    private IEnumerator Blast(GameObject blast)
    {
        yield return new WaitForSeconds(0.5f);
        Destroy(blast);
    }
}
