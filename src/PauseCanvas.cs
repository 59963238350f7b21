using UnityEngine;

public class PauseCanvas : MonoBehaviour
{
    private SpriteRenderer rend;

    /// <summary>
    /// Awake hides the sprite before any PauseFunction call, so the first call always shows it.
    /// </summary>
    private void Awake()
    {
        rend = gameObject.GetComponent<SpriteRenderer>();
        rend.enabled = false;
    }

    //checks if renderer is on, turns off if on or turns on if off
    public void PauseFunction()
    {
        if(!rend.enabled)
        {
            rend.enabled = true;
        }
        else
        {
            rend.enabled = false;
        }
    }
}
