// Stand-in for UnityEngine.Coroutine: a running routine and what it waits for.
using System.Collections;

namespace UnityEngine {
    public class Coroutine {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal Coroutine wait;
        internal float resumeAt;
        internal bool done;
    }
}
