// Stand-in for UnityEngine.Canvas (Unity UI): in Screen Space - Camera mode the canvas keeps covering worldCamera's view as it zooms
// (UI units are world units: at scale 1 it fits a camera of orthographicSize 5). Unity's Canvas is a Behaviour; this one is a
// MonoBehaviour because the stand-in engine sends Update only to MonoBehaviours.
namespace UnityEngine
{
    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera }

    public class Canvas : MonoBehaviour
    {
        public RenderMode renderMode;
        public Camera worldCamera;

        void Update()
        {
            if (renderMode == RenderMode.ScreenSpaceCamera && worldCamera != null)
                transform.localScale = Vector3.one * (worldCamera.orthographicSize / 5f);
        }
    }
}
