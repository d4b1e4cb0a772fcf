// Stand-in for DG.Tweening.Tweener (DOTween): tweens one value of a target from the value it has
// when the tween starts; it stops when its target is destroyed.
using System;

namespace DG.Tweening
{
    public class Tweener : Tween
    {
        private readonly UnityEngine.Object target;
        private readonly Func<Action<float>> startup;
        private Action<float> apply;

        internal Tweener(UnityEngine.Object target, float duration, Func<Action<float>> startup)
        {
            this.target = target;
            this.duration = duration;
            this.startup = startup;
            DOTween.Add(this);
        }

        internal override bool TargetAlive => target != null;

        internal override void Startup() => apply = startup();

        internal override void Goto(float time)
        {
            if (!TargetAlive) return;
            float t = duration <= 0 ? 1 : time >= FullDuration ? 1 : time % duration / duration;
            apply(Evaluate(t));
        }
    }
}
