// Stand-in for Code Monkey's MeshUtils (global namespace here, as FogOfWarVisual calls it unqualified): builds mesh arrays
// of quads, 4 vertices and 2 triangles per quad.
using UnityEngine;

public static class MeshUtils
{
    public static void CreateEmptyMeshArrays(int quadCount, out Vector3[] vertices, out Vector2[] uvs, out int[] triangles)
    {
        vertices = new Vector3[4 * quadCount];
        uvs = new Vector2[4 * quadCount];
        triangles = new int[6 * quadCount];
    }

    // Quad number index centred on pos, baseSize wide and high, turned rot degrees about z; vertices run
    // top-left, bottom-left, bottom-right, top-right, with uvs taken from the corners uv00 (bottom-left) and uv11 (top-right).
    public static void AddToMeshArrays(Vector3[] vertices, Vector2[] uvs, int[] triangles, int index, Vector3 pos, float rot, Vector3 baseSize, Vector2 uv00, Vector2 uv11)
    {
        int v = index * 4, t = index * 6;
        Quaternion turn = Quaternion.Euler(0, 0, rot);
        float x = baseSize.x * .5f, y = baseSize.y * .5f;
        vertices[v] = pos + turn * new Vector3(-x, y);
        vertices[v + 1] = pos + turn * new Vector3(-x, -y);
        vertices[v + 2] = pos + turn * new Vector3(x, -y);
        vertices[v + 3] = pos + turn * new Vector3(x, y);

        uvs[v] = new Vector2(uv00.x, uv11.y);
        uvs[v + 1] = uv00;
        uvs[v + 2] = new Vector2(uv11.x, uv00.y);
        uvs[v + 3] = uv11;

        // Clockwise as seen by a camera looking down +z, so both triangles face it.
        triangles[t] = v;
        triangles[t + 1] = v + 3;
        triangles[t + 2] = v + 1;
        triangles[t + 3] = v + 1;
        triangles[t + 4] = v + 3;
        triangles[t + 5] = v + 2;
    }
}
