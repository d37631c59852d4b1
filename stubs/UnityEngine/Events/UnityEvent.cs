// Stand-in for UnityEngine.Events.UnityEvent: its listeners, called in order.
using System.Collections.Generic;

namespace UnityEngine.Events {
    public class UnityEvent {
        /// <summary>
        /// Listeners set in Unity's inspector don't exist here.
        /// </summary>
        List<UnityAction> calls = new List<UnityAction>();

        public void AddListener(UnityAction call) {
            calls.Add(call);
        }

        public void RemoveListener(UnityAction call) {
            calls.Remove(call);
        }

        public void Invoke() {
            foreach (UnityAction call in calls.ToArray()) call();
        }
    }
}
