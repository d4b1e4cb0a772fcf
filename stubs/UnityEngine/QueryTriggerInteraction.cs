// Stand-in for UnityEngine.QueryTriggerInteraction; there are no triggers here.
namespace UnityEngine
{
    public enum QueryTriggerInteraction
    {
        Ignore
    }
}
