// Stand-in for DG.Tweening.Ease (DOTween): the easing curves src uses.
namespace DG.Tweening
{
    public enum Ease
    {
        Linear,
        InBack,
        OutBack,
        OutQuad,
        OutSine
    }
}
