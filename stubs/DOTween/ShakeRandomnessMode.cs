// Stand-in for DG.Tweening.ShakeRandomnessMode (DOTween); the shake here is always a plain wave.
namespace DG.Tweening
{
    public enum ShakeRandomnessMode
    {
        Full,
        Harmonic
    }
}
