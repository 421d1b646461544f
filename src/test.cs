using UnityEngine;
using DG.Tweening;

public class test : MonoBehaviour
{
    public DOTweenAnimation DOTweenAnimation;
	// Use this for initialization
	void Start ()
    {
        // Assign DOTweenAnimation in the Inspector. Each timer tick replays the tweens with id
        // "11".
        Singleton<TimerManager>.instance.AddTimer(10000, -1, (e) =>
        {
            DOTweenAnimation.DOPlayAllById("11");
        });

	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
