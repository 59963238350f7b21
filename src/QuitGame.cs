/*
 * Closes the application through Application.Quit when QuitTheGame is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuitGame : MonoBehaviour
{
    //Quits the game
    public void QuitTheGame()
    {
        Application.Quit();
    }
}
