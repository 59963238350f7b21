// Stand-in for UnityEngine.EventSystems.EventTrigger (Unity UI): entries whose callbacks run on pointer events on this object.
// Only PointerDown and PointerUp are sent. The stand-in EventSystem sends no presses, so this reads the left mouse button and
// raycasts the UI layer at the pointer itself, as the UI raycaster would (stand-in's own).
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
    public enum EventTriggerType { PointerDown = 2, PointerUp = 3 }

    public class EventTrigger : MonoBehaviour
    {
        [Serializable]
        public class TriggerEvent : UnityEvent<BaseEventData> { }

        [Serializable]
        public class Entry
        {
            public EventTriggerType eventID;
            public TriggerEvent callback = new TriggerEvent();
        }

        public List<Entry> triggers = new List<Entry>();
        [NonSerialized] bool pressed;

        void Update()
        {
            if (Input.GetMouseButtonDown(0))
            {
                Vector2 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                RaycastHit2D hit = Physics2D.Raycast(point, Vector2.zero, Mathf.Infinity, LayerMask.GetMask("UI"));
                if (hit && hit.collider.gameObject == gameObject)
                {
                    pressed = true;
                    Send(EventTriggerType.PointerDown);
                }
            }
            else if (Input.GetMouseButtonUp(0) && pressed)
            {
                pressed = false;
                Send(EventTriggerType.PointerUp);
            }
        }

        void Send(EventTriggerType id)
        {
            var data = new PointerEventData(EventSystem.current);
            foreach (Entry e in triggers)
                if (e.eventID == id)
                    e.callback.Invoke(data);
        }
    }
}
