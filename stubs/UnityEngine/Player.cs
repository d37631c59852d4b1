// Stand-in for the Unity player's frame loop, on a simulated clock of 1/30 s frames: Start, Update,
// coroutines, timed calls (Invoke, delayed Destroy), DOTween, then a pending scene load.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public static class Player {
        public static List<GameObject> roots = new List<GameObject>();
        // The code that builds each scene, by its name; the host registers them.
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static List<Coroutine> routines = new List<Coroutine>();
        static List<KeyValuePair<float, Action>> timers = new List<KeyValuePair<float, Action>>();
        internal static string pendingScene;

        public static void Run(float seconds) {
            for (int i = Math.Max(1, (int)Math.Round(seconds * 30)); i > 0; i--) {
                Frame();
            }
        }

        static void Frame() {
            Time.unscaledDeltaTime = 1 / 30f;
            Time.deltaTime = Time.unscaledDeltaTime * Time.timeScale;
            Time.realtimeSinceStartup += Time.unscaledDeltaTime;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> live = Components().OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour m in live) {
                if (!m.started && m.enabled && m.gameObject.activeInHierarchy) {
                    m.started = true;
                    m.Call("Start");
                }
            }
            foreach (MonoBehaviour m in live) {
                if (m.started && m.enabled && m.gameObject.activeInHierarchy) m.Call("Update");
            }
            foreach (Coroutine c in routines.ToList()) {
                if (!c.owner.gameObject.activeInHierarchy) c.done = true; else Step(c);
            }
            routines.RemoveAll(c => c.done);
            foreach (KeyValuePair<float, Action> timer in timers.Where(t => t.Key <= Time.time).ToList()) {
                timers.Remove(timer);
                Safe(timer.Value);
            }
            // Tweens advance by unscaled frame time here, though DOTween by default follows
            // Time.timeScale.
            DG.Tweening.DOTween.Update(Time.unscaledDeltaTime);
            if (pendingScene != null) {
                string scene = pendingScene;
                pendingScene = null;
                roots.ToList().ForEach(g => Object.Destroy(g));
                Application.loadedLevelName = scene;
                scenes[scene]();
            }
        }

        internal static List<Component> Components() {
            return roots.Where(g => g.activeSelf).ToList().SelectMany(g => g.Tree(false)).SelectMany(g => g.GetComponents<Component>()).ToList();
        }

        internal static void Later(float seconds, Action action) {
            timers.Add(new KeyValuePair<float, Action>(Time.time + seconds, action));
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine) {
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            routines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c) {
            if ((c.wait != null && !c.wait.done) || Time.time < c.resumeAt) {
                return;
            }
            bool more = false;
            Safe(() => more = c.routine.MoveNext());
            c.done |= !more;
            object yielded = more ? c.routine.Current : null;
            c.wait = yielded as Coroutine;
            c.resumeAt = yielded is WaitForSeconds ? Time.time + ((WaitForSeconds)yielded).seconds : 0;
        }

        // An exception in a callback is logged and the frame goes on, as in Unity.
        internal static void Safe(Action action) {
            try {
                action();
            } catch (Exception e) {
                if (e is System.Reflection.TargetInvocationException) e = e.InnerException;
                Debug.Log(e.GetType().Name + ": " + e.Message);
            }
        }
    }
}
