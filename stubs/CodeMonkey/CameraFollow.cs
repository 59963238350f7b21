// Stand-in for Code Monkey's CameraFollow (CodeMonkey.MonoBehaviours): each frame eases its camera toward the followed
// position (z kept) and zoom; Setup can jump there at once.
using System;
using UnityEngine;

namespace CodeMonkey.MonoBehaviours
{
    public class CameraFollow : MonoBehaviour
    {
        const float MoveSpeed = 3f, ZoomSpeed = 1f;

        Func<Vector3> getPosition;
        Func<float> getZoom;

        public void Setup(Func<Vector3> getCameraFollowPositionFunc, Func<float> getCameraZoomFunc, bool teleportToFollowPosition, bool instantZoom)
        {
            getPosition = getCameraFollowPositionFunc;
            getZoom = getCameraZoomFunc;
            if (teleportToFollowPosition)
                MoveTo(1);
            if (instantZoom)
                ZoomTo(1);
        }

        void Update()
        {
            if (getPosition == null)
                return;
            MoveTo(Math.Min(1, Time.deltaTime * MoveSpeed));
            ZoomTo(Math.Min(1, Time.deltaTime * ZoomSpeed));
        }

        void MoveTo(float t)
        {
            Vector3 at = transform.position, to = getPosition();
            transform.position = new Vector3(at.x + (to.x - at.x) * t, at.y + (to.y - at.y) * t, at.z);
        }

        void ZoomTo(float t)
        {
            Camera cam = GetComponent<Camera>();
            cam.orthographicSize += (getZoom() - cam.orthographicSize) * t;
        }
    }
}
