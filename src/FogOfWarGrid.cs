using UnityEngine;

/// <summary>
/// A width by height grid of square cells, cell (0,0) having its corner at originPosition.
/// </summary>
public class FogOfWarGrid
{
    private int width;
    private int height;
    private float cellSize;
    private Vector3 originPosition;

    public FogOfWarGrid(int width, int height, float cellSize, Vector3 originPosition)
    {
        this.width = width;
        this.height = height;
        this.cellSize = cellSize;
        this.originPosition = originPosition;
    }

    public int GetWidth()
    {
        return width;
    }

    public int GetHeight()
    {
        return height;
    }

    public float GetCellSize()
    {
        return cellSize;
    }

    /// <summary>
    /// The cell's lower-left corner in world space.
    /// </summary>
    public Vector3 GetWorldPosition(int x, int y)
    {
        return new Vector3(x, y) * cellSize + originPosition;
    }
}
