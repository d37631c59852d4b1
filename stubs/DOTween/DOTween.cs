// Stand-in for DOTween's DOTween: the running tweens, killed by id, stepped on unscaled time.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening {
    public static class DOTween {
        static List<Tween> tweens = new List<Tween>();

        internal static Tween Add(Tween tween) {
            tweens.Add(tween);
            return tween;
        }

        public static void Kill(object targetOrId) {
            // Unlike DOTween's Kill, this stub takes no complete flag, so it can never complete
            // the tweens it kills.
            tweens.RemoveAll(t => Equals(t.id, targetOrId) || t.target == targetOrId);
        }

        public static void KillAll() {
            tweens.Clear();
        }

        internal static void Update(float deltaTime) {
            foreach (Tween t in tweens.ToList()) {
                if (!tweens.Contains(t) || (t.target is UnityEngine.Object && !(UnityEngine.Object)t.target)) {
                    tweens.Remove(t);
                    continue;
                }
                t.elapsed += deltaTime;
                float progress = t.duration > 0 ? Math.Min(1, t.elapsed / t.duration) : 1;
                if (t.step != null) t.step(progress);
                if (progress >= 1) {
                    tweens.Remove(t);
                    if (t.onComplete != null) Player.Safe(() => t.onComplete());
                }
            }
        }
    }
}
