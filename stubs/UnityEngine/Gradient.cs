// Stand-in for UnityEngine.Gradient: colours spread evenly over 0..1, blended linearly.
namespace UnityEngine
{
    public class Gradient
    {
        private readonly Color[] colors;

        /// <summary>
        /// Unity's Gradient has no such constructor; it takes its keys through SetKeys.
        /// </summary>
        public Gradient(params Color[] colors)
        {
            this.colors = colors.Length > 0 ? colors : new[] { Color.white };
        }

        public Color Evaluate(float time)
        {
            if (colors.Length == 1) return colors[0];
            float position = Mathf.Clamp01(time) * (colors.Length - 1);
            int index = System.Math.Min((int)position, colors.Length - 2);
            return Color.LerpUnclamped(colors[index], colors[index + 1], position - index);
        }
    }
}
