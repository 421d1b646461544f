// Stand-in for DOTween (DG.Tweening): Tween and Tweener, a value moving over time, advanced each
// frame by DOTweenComponent. Start values are taken when the delay has passed, as DOTween does.
using System;

namespace DG.Tweening
{
    public abstract class Tween
    {
        public TweenCallback onComplete;

        internal object target;
        internal float duration;
        internal float delay;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal bool autoKill = true;
        internal Action startup;        // reads the start value
        internal Action<float> apply;   // sets the target for an eased progress

        internal bool killed;
        bool started;
        bool completed;
        float position;

        int Loops => loops == 0 ? 1 : loops;

        internal void Advance(float deltaTime)
        {
            if (killed || completed) return;
            position += deltaTime;
            float p = position - delay;
            if (p < 0f) return;
            Start();
            if (duration <= 0f && Loops < 0) return;
            int loop = duration > 0f ? (int)(p / duration) : int.MaxValue;
            if (Loops > 0 && loop >= Loops)
            {
                Finish();
                return;
            }
            Show(p / duration - loop, loop);
        }

        /// <summary>Goes to the end and calls onComplete; infinite loops have no end.</summary>
        internal void Complete()
        {
            if (completed || Loops < 0) return;
            Start();
            Finish();
        }

        void Start()
        {
            if (started) return;
            started = true;
            startup?.Invoke();
        }

        void Show(float x, int loop)
        {
            if (loopType == LoopType.Yoyo && loop % 2 == 1) x = 1f - x;
            apply(EaseCurve.Evaluate(ease, x));
        }

        void Finish()
        {
            Show(1f, Loops - 1);
            completed = true;
            if (autoKill) killed = true;
            onComplete?.Invoke();
        }
    }

    public abstract class Tweener : Tween { }
}
