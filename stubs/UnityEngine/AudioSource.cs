// Stand-in for UnityEngine.AudioSource: silent; it counts as playing for its clip's length.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        private float endTime = -1;

        public bool isPlaying => clip != null && Time.time < endTime;

        public void Play() => endTime = Time.time + (clip != null ? clip.length : 0);

        public void Stop() => endTime = -1;
    }
}
