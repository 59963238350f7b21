/*
 * Passes the object and fight number from each FightOver_GE raise to overResponse; OnEnable and
 * OnDisable tie its registration to the enabled state.
 */
using UnityEngine;
using UnityEngine.Events;

public class FightOver_GE_Listener : MonoBehaviour
{
    public FightOver_GE over;
    public UnityEvent<GameObject, int> overResponse;

    private void OnEnable()
    {
        over.RegisterListener(this);
    }

    private void OnDisable()
    {
        over.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject obj, int fightNum)
    {
        overResponse.Invoke(obj, fightNum);
    }
}
