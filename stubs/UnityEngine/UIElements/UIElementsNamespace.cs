// Stand-in for the UnityEngine.UIElements namespace, which src names but does not use.
namespace UnityEngine.UIElements
{
    internal static class UIElementsNamespace
    {
    }
}
