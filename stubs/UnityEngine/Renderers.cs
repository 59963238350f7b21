// Stand-in for UnityEngine.Renderer, SpriteRenderer, Sprite, Texture2D, Material, Mesh and MeshFilter (Unity engine): they hold values; nothing is drawn.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = new Color(1, 1, 1, 1);
        public Sprite sprite;
    }

    public class Sprite : Object
    {
        // stand-in's own: a blank sprite with a name.
        public static Sprite Create(string name) => new Sprite { name = name };
    }

    public class Texture2D : Object
    {
        // stand-in's own: a blank texture with a name.
        public static Texture2D Create(string name) => new Texture2D { name = name };
    }

    public class Material : Object { }

    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public Vector2[] uv = new Vector2[0];
        public int[] triangles = new int[0];
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }
}
