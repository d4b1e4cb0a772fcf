// Stand-in for UnityEngine.EventSystems.BaseEventData: what a pointer event hands its listeners.
namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
    }
}
