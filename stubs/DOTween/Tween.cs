// Stand-in for DOTween's Tween: a timed change with an id, advanced by the frame loop.
using System;

namespace DG.Tweening {
    public delegate void TweenCallback();

    public class Tween {
        internal object id, target;
        internal float duration, elapsed;
        internal Action<float> step;
        internal TweenCallback onComplete;

        public Tween SetId(object id) {
            this.id = id;
            return this;
        }
    }
}
