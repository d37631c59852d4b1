// Stand-in for UnityEngine.Events.UnityEvent<T0>.
using System.Collections.Generic;

namespace UnityEngine.Events {
    /// <summary>
    /// Unlike Unity's, this one has no RemoveListener.
    /// </summary>
    public class UnityEvent<T0> {
        List<UnityAction<T0>> calls = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) {
            calls.Add(call);
        }

        public void Invoke(T0 arg0) {
            foreach (UnityAction<T0> call in calls.ToArray()) call(arg0);
        }
    }
}
