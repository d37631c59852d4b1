// Stand-in for UnityEngine.UI.Button: the host invokes onClick for a click on an enabled button.
using UnityEngine.Events;

namespace UnityEngine.UI {
    public class Button : Behaviour {
        public UnityEvent onClick = new UnityEvent();
    }
}
