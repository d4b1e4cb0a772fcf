// Stand-in for UnityEngine.Texture2D: a picture asset, never drawn here.
namespace UnityEngine
{
    public class Texture2D : Object
    {
    }
}
