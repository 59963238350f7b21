/*
 * Defines the payload of a button click and a listener that receives it from ButtonClick_GE while
 * enabled. The listener writes its own parent object into the payload and then forwards it to the
 * inspector-wired response.
 */
using UnityEngine;
using UnityEngine.Events;

[System.Serializable]
public class ButtonClickEventData
{
    [HideInInspector] public GameObject button;
    [HideInInspector] public GameObject listener;
}

[System.Serializable]
public class ButtonClickEvent : UnityEvent<ButtonClickEventData>
{
}

public class ButtonClick_GE_Listener : MonoBehaviour
{
    public ButtonClick_GE buttonClick;
    public ButtonClickEvent buttonClickResponse;

    public ButtonClickEventData buttonClickEventData;

    private void OnEnable()
    {
        buttonClick.RegisterListener(this);
    }

    private void OnDisable()
    {
        buttonClick.UnregisterListener(this);
    }

    public void OnEventRaised(ButtonClickEventData buttonClickEventData)
    {
        // This writes into the shared data object, so after a Raise its listener field names the
        // parent of the last listener called. It requires a parent transform.
        buttonClickEventData.listener = transform.parent.gameObject;
        buttonClickResponse.Invoke(buttonClickEventData);
    }
}
