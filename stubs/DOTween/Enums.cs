// Stand-in for DOTween (DG.Tweening): the settings enums and the callback delegate.
namespace DG.Tweening
{
    public delegate void TweenCallback();

    /// <summary>Numbered as DOTween's, since table data casts ints to it.</summary>
    public enum Ease
    {
        Unset, Linear,
        InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo,
        InCirc, OutCirc, InOutCirc, InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack,
        InBounce, OutBounce, InOutBounce
    }

    public enum LoopType { Restart, Yoyo }

    public enum PathMode { Ignore, Full3D, TopDown2D, Sidescroller2D }

    public enum PathType { Linear, CatmullRom }

    public enum RotateMode { Fast }
}
