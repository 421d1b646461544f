// Stand-in for DOTween (DG.Tweening): the ease curves (the usual Penner equations).
using System;

namespace DG.Tweening
{
    internal static class EaseCurve
    {
        /// <summary>Eased progress for linear progress x (0..1); Unset means the default, OutQuad.</summary>
        internal static float Evaluate(Ease ease, float x)
        {
            if (ease == Ease.Unset) ease = Ease.OutQuad;
            if (ease < Ease.InSine || ease > Ease.InOutBounce) return x;
            int family = (ease - Ease.InSine) / 3;
            switch ((ease - Ease.InSine) % 3)
            {
                case 0: return In(family, x);
                case 1: return 1f - In(family, 1f - x);
                // For Elastic and Back, the InOut curves here just mirror the In curve. DOTween,
                // which follows Penner, uses a longer period (0.45 instead of 0.3) for
                // InOutElastic and multiplies the overshoot by 1.525 for InOutBack.
                default: return x < 0.5f ? In(family, 2f * x) / 2f : 1f - In(family, 2f - 2f * x) / 2f;
            }
        }

        static float In(int family, float x)
        {
            switch (family)
            {
                case 0: return 1f - MathF.Cos(x * MathF.PI / 2f);
                case 1: return x * x;
                case 2: return x * x * x;
                case 3: return x * x * x * x;
                case 4: return x * x * x * x * x;
                case 5: return x <= 0f ? 0f : MathF.Pow(2f, 10f * (x - 1f));
                case 6: return 1f - MathF.Sqrt(1f - x * x);
                case 7:
                    if (x <= 0f || x >= 1f) return x;
                    return -MathF.Pow(2f, 10f * (x - 1f)) * MathF.Sin((x - 1.075f) * 2f * MathF.PI / 0.3f);
                case 8: return x * x * (2.70158f * x - 1.70158f);
                default: return 1f - OutBounce(1f - x);
            }
        }

        static float OutBounce(float x)
        {
            if (x < 1f / 2.75f) return 7.5625f * x * x;
            if (x < 2f / 2.75f) { x -= 1.5f / 2.75f; return 7.5625f * x * x + 0.75f; }
            if (x < 2.5f / 2.75f) { x -= 2.25f / 2.75f; return 7.5625f * x * x + 0.9375f; }
            x -= 2.625f / 2.75f;
            return 7.5625f * x * x + 0.984375f;
        }
    }
}
