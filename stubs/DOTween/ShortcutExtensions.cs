// Stand-in for DOTween's shortcuts (DG.Tweening): each tweens one value of an engine object.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, float endValue, float duration) => target.DOScale(Vector3.one * endValue, duration);

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
            => Vector(target, duration, () => target.localScale, v => target.localScale = v, endValue);

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
            => Vector(target, duration, () => target.position, v => target.position = v, endValue);

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
            => Vector(target, duration, () => target.localPosition, v => target.localPosition = v, null, endValue);

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration)
            => Vector(target, duration, () => target.anchoredPosition, v => target.anchoredPosition = new Vector2(v.x, v.y), endValue);

        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration)
            => Vector(target, duration, () => target.anchoredPosition, v => target.anchoredPosition = new Vector2(v.x, v.y), null, endValue);

        /// <summary>
        /// This sets the local rotation. DOTween's DORotate tweens the world rotation, so the two
        /// differ under a rotated parent.
        /// </summary>
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
            => target.DOLocalRotateQuaternion(Quaternion.Euler(endValue), duration);

        public static Tweener DOLocalRotateQuaternion(this Transform target, Quaternion endValue, float duration)
            => new Tweener(target, duration, () =>
            {
                var start = target.localRotation;
                return t => target.localRotation = Quaternion.SlerpUnclamped(start, endValue, t);
            });

        /// <summary>
        /// A wave of vibrato swings a second about the start rotation, strength in degrees per axis,
        /// back at the start when it ends.
        /// </summary>
        public static Tweener DOShakeRotation(this Transform target, float duration, Vector3 strength, int vibrato, float randomness, bool fadeOut, ShakeRandomnessMode randomnessMode)
            => new Tweener(target, duration, () =>
            {
                var start = target.localRotation;
                return t =>
                {
                    // Randomness and randomnessMode are ignored, so every axis swings together in
                    // step. DOTween varies the shake's direction randomly.
                    float swing = MathF.Sin(t * duration * vibrato * 2 * MathF.PI) * (fadeOut ? 1 - t : 1);
                    target.localRotation = start * Quaternion.Euler(strength * swing);
                };
            });

        public static Tweener DOColor(this Image target, Color endValue, float duration)
            => new Tweener(target, duration, () =>
            {
                var start = target.color;
                return t => target.color = Color.LerpUnclamped(start, endValue, t);
            });

        public static Tweener DOColor(this TMP_Text target, Color endValue, float duration)
            => new Tweener(target, duration, () =>
            {
                var start = target.color;
                return t => target.color = Color.LerpUnclamped(start, endValue, t);
            });

        private static Tweener Vector(UnityEngine.Object target, float duration, Func<Vector3> get, Action<Vector3> set, Vector3? end, float? endY = null)
            => new Tweener(target, duration, () =>
            {
                var start = get();
                var finish = end ?? new Vector3(start.x, endY.Value, start.z);
                return t => set(Vector3.LerpUnclamped(start, finish, t));
            });
    }
}
