// Stand-in for DG.Tweening.DOTween (DOTween): makes sequences and advances every playing tween once a
// frame (called by the frame loop).
using System.Collections.Generic;

namespace DG.Tweening
{
    public static class DOTween
    {
        private static List<Tween> playing = new List<Tween>();

        public static Sequence Sequence() => new Sequence();

        internal static void Add(Tween tween) => playing.Add(tween);

        internal static void Remove(Tween tween) => playing.Remove(tween);

        internal static void Step(float deltaTime)
        {
            foreach (var tween in playing.ToArray())
            {
                if (!tween.TargetAlive) tween.Kill();
                else tween.Advance(deltaTime);
            }
            playing.RemoveAll(t => t.IsDone);
        }

        internal static void Clear() => playing.Clear();
    }
}
