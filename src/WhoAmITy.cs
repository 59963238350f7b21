using UnityEngine;

/// <summary>
/// Sits on the tyranid root; GetMe is valid at once, even from another component's OnEnable.
/// </summary>
public class WhoAmITy : MonoBehaviour
{
    public GameObject GetMe(){
        return gameObject;
    }
}
