using UnityEngine;

public class PauseGameInput : MonoBehaviour
{
    public Pause_GE pauseGE;

    //raises an event to pause the game
    public void PauseGameEvent()
    {
        pauseGE.Raise();
    }

}
