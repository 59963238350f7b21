// Stand-in for UnityEngine.EventSystems (Unity UI package): pointer handler interfaces, BaseEventData, PointerEventData, EventSystem.
// play/ sends the pointer messages itself; EventSystem only keeps `current`.
namespace UnityEngine.EventSystems
{
    public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IPointerClickHandler { void OnPointerClick(PointerEventData eventData); }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public enum InputButton { Left }

        public InputButton button;
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
    }

    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current { get; set; }

        void OnEnable() => current = this;

        void OnDisable()
        {
            if (current == this)
                current = null;
        }
    }
}
