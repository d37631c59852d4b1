// Stand-in for UnityEngine.UI.Toggle: a change of isOn invokes onValueChanged.
using UnityEngine.Events;

namespace UnityEngine.UI {
    public class Toggle : Behaviour {
        bool value = true;
        public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();

        public bool isOn {
            get { return value; }
            set {
                if (this.value != value) {
                    this.value = value;
                    onValueChanged.Invoke(value);
                }
            }
        }
    }
}
