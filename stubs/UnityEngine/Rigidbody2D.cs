// Stand-in for UnityEngine.Rigidbody2D and RigidbodyType2D (Unity engine): only the body type; nothing moves by physics here.
namespace UnityEngine
{
    public enum RigidbodyType2D { Dynamic, Kinematic }

    public class Rigidbody2D : Component
    {
        public RigidbodyType2D bodyType = RigidbodyType2D.Dynamic;
    }
}
