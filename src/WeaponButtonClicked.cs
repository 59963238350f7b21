using UnityEngine;

/// <summary>
/// Each click builds new event data that carries only the configured button, then raises the event.
/// </summary>
public class WeaponButtonClicked : MonoBehaviour
{
    private ButtonClickEventData btnData;

    [Header("Event")]
    [SerializeField] private ButtonClick_GE btnClick;

    [SerializeField] private GameObject button;
    [SerializeField] private GameStatesSO gameStates;
    [SerializeField] private ListSO unitsSelected;

    //begin public methods

    public void LoadoutUpdate()
    {
        //when clicking the button remove and reload the loadout
        btnData = new ButtonClickEventData();

        btnData.button = button;

        btnClick.Raise(btnData);
    }
}
