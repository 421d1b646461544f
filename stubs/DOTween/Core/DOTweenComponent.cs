// Stand-in for DOTween (DG.Tweening.Core): DOTweenComponent, the hidden object whose Update advances every tween.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening.Core
{
    public class DOTweenComponent : MonoBehaviour
    {
        static DOTweenComponent instance;
        static readonly List<Tween> tweens = new List<Tween>();

        internal static void Add(Tween t)
        {
            if (instance == null)
            {
                var go = new GameObject("[DOTween]");
                Object.DontDestroyOnLoad(go);
                instance = go.AddComponent<DOTweenComponent>();
            }
            tweens.Add(t);
        }

        internal static int Kill(object target, bool complete)
        {
            int count = 0;
            foreach (Tween t in tweens.ToArray())
            {
                if (t.killed || t.target != target) continue;
                if (complete) t.Complete();
                t.killed = true;
                count++;
            }
            tweens.RemoveAll(t => t.killed);
            return count;
        }

        void Update()
        {
            foreach (Tween t in tweens.ToArray())
            {
                // a destroyed target ends its tweens (DOTween's safe mode)
                if (t.target is Object o && o == null) t.killed = true;
                // Every tween advances by the scaled Time.deltaTime. DOTween can also run tweens
                // on unscaled or other update timing through SetUpdate, which this stub lacks.
                t.Advance(Time.deltaTime);
            }
            tweens.RemoveAll(t => t.killed);
        }
    }
}
