// Stand-in for UnityEngine.Video.VideoClip: a video asset with only its length in seconds.
namespace UnityEngine.Video
{
    public class VideoClip : Object
    {
        public VideoClip(string name, double length)
        {
            this.name = name;
            this.length = length;
        }

        public double length { get; }
    }
}
