/*
 * Renders a FogOfWarGrid as one mesh. Awake creates the mesh and gives it to the MeshFilter, and
 * SetFoW then stores the grid and rebuilds the mesh with one quad per cell.
 */
using UnityEngine;

public class FogOfWarVisual : MonoBehaviour
{
    private FogOfWarGrid grid;
    private Mesh mesh;

    private void Awake()
    {
        mesh = new Mesh();
        GetComponent<MeshFilter>().mesh = mesh;
    }

    public void SetFoW(FogOfWarGrid grid)
    {
        this.grid = grid;
        UpdateFOWVisual();
    }

    private void UpdateFOWVisual()
    {
        MeshUtils.CreateEmptyMeshArrays(grid.GetWidth() * grid.GetHeight(), out Vector3[] vertices, out Vector2[] uv, out int[] triangles);
        for (int x = 0; x < grid.GetWidth(); x++)
        {
            for (int y = 0; y < grid.GetHeight(); y++)
            {
                // Indexing is column by column. Example: with a height of 60, cell (2, 5) becomes
                // quad 2 × 60 + 5 = 125.
                int index = x * grid.GetHeight() + y;
                Vector3 quadSize = new Vector3(1, 1) * grid.GetCellSize();

                // Each quad is centred by shifting the cell's world position by half its size, and
                // all UVs are zero.
                MeshUtils.AddToMeshArrays(vertices, uv, triangles, index,
                    grid.GetWorldPosition(x, y) + quadSize * .5f, 0f, quadSize, Vector2.zero, Vector2.zero);
            }
        }
        mesh.vertices = vertices;
        mesh.uv = uv;
        mesh.triangles = triangles;


    }
}
