// Stand-in for UnityEngine.AudioClip: a sound asset with only its length.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }

        public float length { get; }
    }
}
