// Stand-in for UnityEngine.Sprite: a blank placeholder picture known by its name.
namespace UnityEngine
{
    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }
}
