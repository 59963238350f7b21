/*
 * Finds the object named Lore Panel at Start and, when CloseLorePanel is called, deactivates it
 * after a coroutine wait of 0.01 seconds.
 */
using System.Collections;
using UnityEngine;

public class ClosePanel : MonoBehaviour
{
    GameObject panel;
    void Start()
    {
        panel = GameObject.Find("Lore Panel");
    }

    public void CloseLorePanel()
    {
        StartCoroutine(DelayClosing());
    }

    IEnumerator DelayClosing()
    {
        yield return new WaitForSeconds(.01f);
        panel.SetActive(false);
    }
}
