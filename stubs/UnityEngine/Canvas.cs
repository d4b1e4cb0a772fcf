// Stand-in for UnityEngine.Canvas: marks the root of a UI.
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
    }
}
