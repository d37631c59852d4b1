// Stand-in for UnityEngine.EventSystems.IPointerUpHandler: the host calls it for a pointer release.
namespace UnityEngine.EventSystems {
    public interface IPointerUpHandler {
        void OnPointerUp(PointerEventData eventData);
    }
}
