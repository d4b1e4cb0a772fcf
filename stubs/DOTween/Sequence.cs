// Stand-in for DG.Tweening.Sequence (DOTween): drives the tweens put in it on one timeline.
using System;
using System.Collections.Generic;

namespace DG.Tweening
{
    public class Sequence : Tween
    {
        private readonly List<(float at, Tween tween)> items = new List<(float, Tween)>();
        private readonly List<(float at, Action callback)> callbacks = new List<(float, Action)>();
        private float lastStart;

        internal Sequence()
        {
            ease = Ease.Linear;
            DOTween.Add(this);
        }

        public Sequence Append(Tween tween)
        {
            lastStart = duration;
            return Insert(duration, tween);
        }

        public Sequence Join(Tween tween) => Insert(lastStart, tween);

        public Sequence Insert(float atPosition, Tween tween)
        {
            DOTween.Remove(tween);
            tween.nested = true;
            items.Add((atPosition, tween));
            duration = Math.Max(duration, atPosition + tween.FullDuration);
            return this;
        }

        public Sequence AppendCallback(Action callback)
        {
            callbacks.Add((duration, callback));
            return this;
        }

        /// <summary>
        /// Nested tweens get raw sequence time, so a sequence's ease is ignored and later loops
        /// replay nothing. DOTween eases and replays its whole timeline.
        /// </summary>
        internal override void Goto(float time)
        {
            foreach (var item in items.ToArray()) item.tween.GotoNested(time - item.at);
            foreach (var call in callbacks.ToArray())
            {
                if (time < call.at) continue;
                callbacks.Remove(call);
                call.callback();
            }
        }

        internal override void KillNested(bool complete)
        {
            foreach (var item in items) item.tween.Kill(complete);
        }
    }
}
