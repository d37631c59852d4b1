// Stand-in for UnityEngine.MonoBehaviour: coroutines and Invoke, run by the frame loop.
using System.Collections;

namespace UnityEngine {
    public class MonoBehaviour : Behaviour {
        public Coroutine StartCoroutine(IEnumerator routine) {
            // Unlike Unity, this starts even on an inactive object.
            return Player.StartCoroutine(this, routine);
        }

        public void StopAllCoroutines() {
            Player.routines.ForEach(c => c.done |= c.owner == this);
        }

        public void Invoke(string methodName, float time) {
            Player.Later(time, () => {
                if (this) Call(methodName);
            });
        }
    }
}
