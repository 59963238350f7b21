/*
 * Drives a CameraFollow from a position and size held in this class. Start passes it lambdas that
 * read cameraPosition and orthoSize, so the values they return change whenever Update or
 * CenterOnMarine edits those fields, without calling Setup again. Held WASD or arrow keys pan, and
 * the keypad plus and minus keys step the size.
 */
using CodeMonkey.MonoBehaviours;
using UnityEngine;

//Sets up Camera and gives keyboard control options

public class GameHandler_Setup : MonoBehaviour
{
    [SerializeField] private CameraFollow cameraFollow;

    private Vector3 cameraPosition;
    private float orthoSize = 60f;

    private void Start()
    {
        cameraPosition = new Vector3(150f, 100f);
        // The lambdas read the fields each time they are called, rather than copying the values
        // once.
        cameraFollow.Setup(() => cameraPosition, () => orthoSize, true, true);
    }

    private void Update()
    {
        // Pan speed in units per second; holding D for 0.5 s adds 50 to x.
        float move = 100f;
        if ( Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow) ) 
        {
            cameraPosition += new Vector3(-1f, 0f) * move * Time.deltaTime;  
        } 

        if ( Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow) )
        {
            cameraPosition += new Vector3(1f, 0f) * move * Time.deltaTime; 
        } 

        if ( Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow) )
        {
            cameraPosition += new Vector3(0f, 1f) * move * Time.deltaTime; 
        } 

        if ( Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow) )
        {
            cameraPosition += new Vector3(0f, -1f) * move * Time.deltaTime; 
        }

        if (Input.GetKeyDown(KeyCode.KeypadPlus))
        {
            // One step per key press rather than per held frame, e.g. 60 becomes 50.
            orthoSize -= 10f;
        }

        if (Input.GetKeyDown(KeyCode.KeypadMinus))
        {
            orthoSize += 10f;
        }
    }

    //CenterOnMarine_GE_Listener
    public void CenterOnMarine(Vector3 marinePos)
    {
        cameraPosition = marinePos;
    }
}
