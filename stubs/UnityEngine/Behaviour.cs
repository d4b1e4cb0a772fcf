// Stand-in for UnityEngine.Behaviour: a component that takes part in the frame loop.
namespace UnityEngine
{
    public class Behaviour : Component
    {
    }
}
