/*
 * Entering starts the scene manager, plays the looped background music under key 1 at half volume
 * if that entry exists, and opens the start panel.
 */
using UnityEngine;

[GameState]
public class HareToroiseState : BaseState
{
	//进入场景
	public override void OnStateEnter()
	{
		base.OnStateEnter();

        MonoSingleton<HareTortoiseSceneMgr>.GetInstance().OnEnter();

        var info = GameDataMgr.haretortoiseSoundDatabin.GetDataByKey(1);
        if (info != null)
        {
            Singleton<SoundManager>.GetInstance().PlayBGM(info.name, true, 0.5f);
        }

        Singleton<HareTortoiseSystem>.GetInstance().OpenPanelStart();
    }

	public override void OnStateLeave()
	{
		base.OnStateLeave();
	}
}
