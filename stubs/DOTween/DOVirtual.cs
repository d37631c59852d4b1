// Stand-in for DOTween's DOVirtual.
namespace DG.Tweening {
    public static class DOVirtual {
        /// <summary>
        /// Takes no ignoreTimeScale flag, unlike DOTween's, which defaults it to true.
        /// </summary>
        public static Tween DelayedCall(float delay, TweenCallback callback) {
            return DOTween.Add(new Tween { duration = delay, onComplete = callback });
        }
    }
}
