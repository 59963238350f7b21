// Stand-in for the UnityEngine.Rendering namespace (Unity engine): src only names it in a `using`.
namespace UnityEngine.Rendering
{
    // stand-in's own: a marker so the namespace exists.
    internal static class NamespaceMarker { }
}
