using UnityEngine;

//script that is in each fog grid square. detects if any marine fovs are stepping onto it via circlecollider
public class FOW_SpriteBehavior : MonoBehaviour
{
    /// <summary>
    /// The square fades to alpha 0.05 rather than disappearing. Its collider is turned off so it
    /// never triggers again.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Marine FOV"))
        {
            Color color = GetComponent<SpriteRenderer>().color;
            color.a = 0.05f;
            GetComponent<SpriteRenderer>().color = color;
            GetComponent<BoxCollider2D>().enabled = false;
        }
        
    }
}
