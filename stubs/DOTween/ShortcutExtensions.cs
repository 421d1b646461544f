// Stand-in for DOTween (DG.Tweening): ShortcutExtensions, the tween shortcuts on Transform.
using System;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using Random = UnityEngine.Random;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        static TweenerCore<Vector3, Vector3, VectorOptions> To(Transform target, Func<Vector3> get, Action<Vector3> set, Vector3 end, float duration)
        {
            var t = new TweenerCore<Vector3, Vector3, VectorOptions> { target = target, duration = duration };
            Vector3 start = Vector3.zero;
            t.startup = () => start = get();
            t.apply = p => set(Vector3.LerpUnclamped(start, end, p));
            DOTweenComponent.Add(t);
            return t;
        }

        /// <summary>
        /// This stub ignores snapping in every move and shake shortcut. In DOTween, true makes each
        /// tweened value snap to whole numbers.
        /// </summary>
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) =>
            To(target, () => target.position, v => target.position = v, endValue, duration);

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMoveX(this Transform target, float endValue, float duration, bool snapping = false) =>
            To(target, () => target.position, v => { Vector3 p = target.position; p.x = v.x; target.position = p; }, new Vector3(endValue, 0f, 0f), duration);

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMoveY(this Transform target, float endValue, float duration, bool snapping = false) =>
            To(target, () => target.position, v => { Vector3 p = target.position; p.y = v.y; target.position = p; }, new Vector3(0f, endValue, 0f), duration);

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) =>
            To(target, () => target.localPosition, v => target.localPosition = v, endValue, duration);

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false) =>
            To(target, () => target.localPosition, v => { Vector3 p = target.localPosition; p.y = v.y; target.localPosition = p; }, new Vector3(0f, endValue, 0f), duration);

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, Vector3 endValue, float duration) =>
            To(target, () => target.localScale, v => target.localScale = v, endValue, duration);

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, float endValue, float duration) =>
            DOScale(target, Vector3.one * endValue, duration);

        /// <summary>Fast: the shortest way from the current rotation to the end one.</summary>
        public static TweenerCore<Quaternion, Vector3, QuaternionOptions> DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            var t = new TweenerCore<Quaternion, Vector3, QuaternionOptions> { target = target, duration = duration };
            Quaternion start = Quaternion.identity, end = Quaternion.Euler(endValue);
            t.startup = () => start = target.rotation;
            t.apply = p => target.rotation = Quaternion.LerpUnclamped(start, end, p);
            DOTweenComponent.Add(t);
            return t;
        }

        public static TweenerCore<Vector3, Path, PathOptions> DOPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null) =>
            PathTo(target, false, path, duration, pathType, pathMode, resolution);

        /// <summary>
        /// gizmoColor is ignored. In DOTween it only sets the color of the path gizmo shown while
        /// the tween runs, so positions are unaffected.
        /// </summary>
        public static TweenerCore<Vector3, Path, PathOptions> DOLocalPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null) =>
            PathTo(target, true, path, duration, pathType, pathMode, resolution);

        /// <summary>The path starts at the current position and runs through the waypoints.</summary>
        static TweenerCore<Vector3, Path, PathOptions> PathTo(Transform target, bool local, Vector3[] waypoints, float duration, PathType pathType, PathMode pathMode, int resolution)
        {
            var t = new TweenerCore<Vector3, Path, PathOptions> { target = target, duration = duration };
            t.plugOptions.mode = pathMode;
            Path path = null;
            t.startup = () =>
            {
                var all = new Vector3[waypoints.Length + 1];
                all[0] = local ? target.localPosition : target.position;
                waypoints.CopyTo(all, 1);
                path = new Path(pathType, all, resolution);
            };
            t.apply = p =>
            {
                Vector3 pos = path.GetPoint(p);
                if (local) target.localPosition = pos;
                else target.position = pos;
                if (t.plugOptions.hasLookAt) LookAlong(target, pos, path, p, t.plugOptions);
            };
            DOTweenComponent.Add(t);
            return t;
        }

        /// <summary>Faces the point lookAhead further on; Sidescroller2D tilts about Z and turns round when heading left.</summary>
        static void LookAlong(Transform target, Vector3 pos, Path path, float p, PathOptions options)
        {
            Vector3 dir = path.GetPoint(p + options.lookAhead) - pos;
            if (dir.magnitude < 1E-05f) dir = pos - path.GetPoint(p - options.lookAhead);
            if (dir.magnitude < 1E-05f) return;
            if (options.mode == PathMode.Sidescroller2D)
            {
                float angle = Mathf.Atan2(dir.y, Mathf.Abs(dir.x)) * Mathf.Rad2Deg;
                target.rotation = Quaternion.Euler(0f, dir.x < 0f ? 180f : 0f, angle);
            }
            else
            {
                target.rotation = Quaternion.LookRotation(dir);
            }
        }

        /// <summary>
        /// This stub ignores randomness in both shakes. Each offset takes an independent random
        /// share of strength on each axis, whereas DOTween uses randomness (0 to 180 degrees) to
        /// vary the direction from one shake to the next.
        /// </summary>
        public static Tweener DOShakePosition(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool snapping = false, bool fadeOut = true) =>
            Shake(target, () => target.localPosition, v => target.localPosition = v, duration, strength, vibrato, fadeOut);

        public static Tweener DOShakeScale(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool fadeOut = true) =>
            Shake(target, () => target.localScale, v => target.localScale = v, duration, strength, vibrato, fadeOut);

        public static Tweener DOShakeScale(this Transform target, float duration, float strength = 1, int vibrato = 10, float randomness = 90, bool fadeOut = true) =>
            DOShakeScale(target, duration, Vector3.one * strength, vibrato, randomness, fadeOut);

        /// <summary>vibrato random offsets per second (smaller towards the end with fadeOut), then back to the start value.</summary>
        static Tweener Shake(Transform target, Func<Vector3> get, Action<Vector3> set, float duration, Vector3 strength, int vibrato, bool fadeOut)
        {
            var t = new TweenerCore<Vector3, Vector3, VectorOptions> { target = target, duration = duration, ease = Ease.Linear };
            int n = Math.Max(2, (int)(vibrato * duration));
            var offsets = new Vector3[n + 1];
            for (int i = 1; i < n; i++)
            {
                float f = fadeOut ? 1f - (float)i / n : 1f;
                offsets[i] = new Vector3(Random.Range(-1f, 1f) * strength.x, Random.Range(-1f, 1f) * strength.y, Random.Range(-1f, 1f) * strength.z) * f;
            }
            Vector3 start = Vector3.zero;
            t.startup = () => start = get();
            t.apply = p =>
            {
                float x = Mathf.Clamp01(p) * n;
                int i = Math.Min((int)x, n - 1);
                set(start + Vector3.LerpUnclamped(offsets[i], offsets[i + 1], x - i));
            };
            DOTweenComponent.Add(t);
            return t;
        }

        public static int DOKill(this Component target, bool complete = false) => DOTweenComponent.Kill(target, complete);
    }
}
