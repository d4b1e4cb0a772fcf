// Stand-in for DG.Tweening.Tween (DOTween): a timed animation advanced by the frame loop. It plays at
// once; Kill stops it, with or without jumping to its end.
using System;
using System.Threading.Tasks;

namespace DG.Tweening
{
    public abstract class Tween
    {
        internal float duration;
        internal int loops = 1;
        internal Ease ease = Ease.OutQuad;
        internal float overshoot = 1.70158f;
        internal Action onStart, onComplete;
        internal bool nested;
        private bool started, done;
        private float elapsed;
        private readonly TaskCompletionSource<bool> completion = new TaskCompletionSource<bool>();

        internal bool IsDone => done;

        internal virtual bool TargetAlive => true;

        public void Kill(bool complete = false)
        {
            if (done) return;
            if (complete) GotoNested(FullDuration);
            else Finish(false);
        }

        public Task AsyncWaitForCompletion() => completion.Task;

        internal float FullDuration => loops < 0 ? float.PositiveInfinity : duration * loops;

        internal void Advance(float deltaTime) => GotoNested(elapsed + deltaTime);

        /// <summary>
        /// Moves to a time from this tween's start; before it nothing happens, past its end it completes.
        /// </summary>
        internal void GotoNested(float time)
        {
            if (done || time < 0) return;
            elapsed = time;
            if (!started)
            {
                started = true;
                Startup();
                onStart?.Invoke();
            }
            Goto(Math.Min(time, FullDuration));
            if (time >= FullDuration) Finish(true);
        }

        private void Finish(bool complete)
        {
            done = true;
            KillNested(complete);
            if (complete) onComplete?.Invoke();
            completion.TrySetResult(true);
        }

        internal virtual void Startup()
        {
        }

        internal virtual void KillNested(bool complete)
        {
        }

        internal abstract void Goto(float time);

        internal float Evaluate(float t)
        {
            switch (ease)
            {
                case Ease.Linear:
                    return t;
                case Ease.InBack:
                    return t * t * ((overshoot + 1) * t - overshoot);
                case Ease.OutBack:
                    t -= 1;
                    return t * t * ((overshoot + 1) * t + overshoot) + 1;
                case Ease.OutSine:
                    return MathF.Sin(t * MathF.PI / 2);
                default:
                    return -t * (t - 2);
            }
        }
    }
}
