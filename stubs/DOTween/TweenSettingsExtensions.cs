// Stand-in for DOTween's chained settings (DG.Tweening): each returns the tween it was called on.
using System;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T tween, Ease ease) where T : Tween
        {
            tween.ease = ease;
            return tween;
        }

        public static T SetEase<T>(this T tween, Ease ease, float overshoot) where T : Tween
        {
            tween.overshoot = overshoot;
            return tween.SetEase(ease);
        }

        /// <summary>
        /// -1 loops for ever.
        /// </summary>
        public static T SetLoops<T>(this T tween, int loops) where T : Tween
        {
            tween.loops = loops;
            return tween;
        }

        public static T OnStart<T>(this T tween, Action action) where T : Tween
        {
            tween.onStart += action;
            return tween;
        }

        public static T OnComplete<T>(this T tween, Action action) where T : Tween
        {
            tween.onComplete += action;
            return tween;
        }

        /// <summary>
        /// Tweens play from their creation, so this only hands the tween back.
        /// </summary>
        public static T Play<T>(this T tween) where T : Tween => tween;
    }
}
