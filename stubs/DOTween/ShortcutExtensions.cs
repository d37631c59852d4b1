// Stand-in for DOTween's ShortcutExtensions on Transform: linear over the duration.
using UnityEngine;

namespace DG.Tweening {
    public static class ShortcutExtensions {
        /// <summary>
        /// DOTween's default ease is OutQuad, which slows toward the end; this stub moves at
        /// constant speed.
        /// </summary>
        public static Tween DOScale(this Transform target, float endValue, float duration) {
            Vector3 from = target.localScale;
            return DOTween.Add(new Tween { target = target, duration = duration, step = p => {
                target.localScale = new Vector3(Lerp(from.x, endValue, p), Lerp(from.y, endValue, p), Lerp(from.z, endValue, p));
            } });
        }

        public static Tween DOLocalMoveY(this Transform target, float endValue, float duration) {
            float from = target.localPosition.y;
            return DOTween.Add(new Tween { target = target, duration = duration, step = p => {
                target.localPosition = new Vector3(target.localPosition.x, Lerp(from, endValue, p), target.localPosition.z);
            } });
        }

        static float Lerp(float from, float to, float p) {
            return from + (to - from) * p;
        }
    }
}
