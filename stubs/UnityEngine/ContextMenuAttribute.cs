// Stand-in for UnityEngine.ContextMenuAttribute (an editor menu entry; the host calls the method).
namespace UnityEngine {
    public class ContextMenuAttribute : System.Attribute {
        public ContextMenuAttribute(string itemName) {
        }
    }
}
