// Stand-in for UnityEngine.VFX.VisualEffect: draws nothing, it only knows whether it plays.
namespace UnityEngine.VFX
{
    public class VisualEffect : Behaviour
    {
        public bool playing { get; private set; }

        public void Play() => playing = true;

        public void Stop() => playing = false;
    }
}
