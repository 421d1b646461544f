// Stand-in for DOTween Pro (DG.Tweening): DOTweenAnimation, a tween set up on a component. Here it
// carries no tween data: it has its id and records whether it was last played or paused.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public class DOTweenAnimation : MonoBehaviour
    {
        static readonly List<DOTweenAnimation> all = new List<DOTweenAnimation>();

        public string id = "";
        internal bool playing;

        void Awake() => all.Add(this);

        void OnDestroy() => all.Remove(this);

        public void DOPlayAllById(string id) => SetPlaying(id, true);

        public void DOPauseAllById(string id) => SetPlaying(id, false);

        static void SetPlaying(string id, bool value)
        {
            foreach (DOTweenAnimation a in all)
                if (a != null && a.id == id) a.playing = value;
        }
    }
}
