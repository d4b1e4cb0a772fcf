// Stand-in for UnityEngine.Keyframe: one key of an AnimationCurve.
namespace UnityEngine
{
    public struct Keyframe
    {
        public float time, value;

        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
        }
    }
}
