// Stand-in for UnityEngine.EventSystems.EventTriggerType: the pointer events an EventTrigger takes.
namespace UnityEngine.EventSystems
{
    public enum EventTriggerType
    {
        PointerEnter,
        PointerExit,
        PointerDown,
        PointerUp
    }
}
