// Stand-in for UnityEngine.Tilemaps (Unity 2D Tilemap): Tilemap on a GridLayout with 1x1 cells, TileBase. Tiles are held, not drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GridLayout : Behaviour
    {
        public Vector3 cellSize => new Vector3(1, 1, 0);

        // Cells are counted from the layout's position; the cell size's z is 0, so cell z is 0.
        public Vector3Int WorldToCell(Vector3 worldPosition)
        {
            Vector3 local = worldPosition - transform.position;
            return new Vector3Int((int)System.Math.Floor(local.x / cellSize.x), (int)System.Math.Floor(local.y / cellSize.y), 0);
        }
    }
}

namespace UnityEngine.Tilemaps
{
    public class TileBase : ScriptableObject
    {
    }

    public class Tilemap : GridLayout
    {
        readonly Dictionary<Vector3Int, TileBase> tiles = new Dictionary<Vector3Int, TileBase>();

        public TileBase GetTile(Vector3Int position) => tiles.TryGetValue(position, out TileBase t) ? t : null;

        public void SetTile(Vector3Int position, TileBase tile)
        {
            if (tile == null)
                tiles.Remove(position);
            else
                tiles[position] = tile;
        }
    }
}
