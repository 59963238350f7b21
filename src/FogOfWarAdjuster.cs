/*
 * Keeps a single instance reachable through Instance. On each left-mouse release it converts the
 * cursor to a cell on its tilemap, logs that cell's current tile, and replaces it with newTile.
 */
using UnityEngine;
using UnityEngine.Tilemaps;

public class FogOfWarAdjuster : MonoBehaviour
{
    private static FogOfWarAdjuster _instance;
    public static FogOfWarAdjuster Instance { get { return _instance; } }
    private Camera myCam;

    [SerializeField]
    private Tilemap tileMap;
    [SerializeField]
    private TileBase newTile;

    [SerializeField]
    private LayerMask fogOfWar;

    private void Awake()
    {
        // A later duplicate destroys its whole GameObject and returns, so the first instance stays
        // registered.
        if(_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        _instance = this;
    }

    private void Start()
    {
        myCam = Camera.main;
    }

    //on mouse up, will check for location of mouse and replace the tile there.
    void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            // The camera is cached in Start, so Update relies on Start having run first.
            Vector2 clickPos = (Vector2)myCam.ScreenToWorldPoint(Input.mousePosition);
            Vector3Int cellPos = tileMap.WorldToCell(clickPos);
            Debug.Log($"{tileMap.GetTile(cellPos)} is at position {cellPos}");
            tileMap.SetTile(cellPos, newTile);
        }
    }

}
