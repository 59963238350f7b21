// Stand-in for Unity's internal SendMouseEvents (Unity engine): OnMouseEnter / OnMouseOver / OnMouseExit to the object of the collider under the pointer.
namespace UnityEngine
{
    static class SendMouseEvents
    {
        static GameObject over;

        // Once a frame, before Update. Unity takes the first hit of the main camera's ray, nearest the camera; the order of
        // colliders at the same depth is unspecified: here non-triggers come first, then the last created. Ignore Raycast is skipped.
        internal static void DoSendMouseEvents()
        {
            Collider2D top = null;
            if (Camera.main != null)
            {
                Vector2 p = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                foreach (Collider2D c in Physics2D.Active())
                    if (c.gameObject.layer != 2 && c.Contains(p) && (top == null || Above(c, top)))
                        top = c;
            }
            GameObject hit = top?.gameObject;
            if (hit == over)
            {
                if (hit != null)
                    Engine.SendToObject(hit, "OnMouseOver", null);
                return;
            }
            if (over != null)
                Engine.SendToObject(over, "OnMouseExit", null);
            if (hit != null)
                Engine.SendToObject(hit, "OnMouseEnter", null);
            over = hit;
        }

        static bool Above(Collider2D a, Collider2D b)
        {
            float za = a.transform.position.z, zb = b.transform.position.z;
            return za != zb ? za < zb : !a.isTrigger || b.isTrigger;
        }
    }
}
