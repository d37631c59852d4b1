// Stand-in for UnityEngine.EventSystems.PointerEventData (no pointer details are read).
namespace UnityEngine.EventSystems {
    public class PointerEventData {
    }
}
