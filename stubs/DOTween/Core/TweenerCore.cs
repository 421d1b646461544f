// Stand-in for DOTween (DG.Tweening.Core): TweenerCore, the concrete tweener (value type, end type, plug-in options).
namespace DG.Tweening.Core
{
    public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
    {
        public TPlugOptions plugOptions;
    }
}
