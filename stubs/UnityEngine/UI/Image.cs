// Stand-in for UnityEngine.UI.Image: a sprite drawn in a colour.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
    }
}
