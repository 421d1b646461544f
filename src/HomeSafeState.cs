/*
 * Entering plays looped background music from key 1 at half volume if present, records an
 * analytics entry and starts a stay timer, sends use event 2100, prepares the scene material,
 * shows the start system and plays sound effect 70; leaving reports the end to analytics.
 */
using UnityEngine;

[GameState]
public class HomeSafeState : BaseState
{
	//进入场景
	public override void OnStateEnter()
	{
		base.OnStateEnter();

        var info = GameDataMgr.soundInfoDatabin.GetDataByKey(1);
        if (info != null)
        {
            Singleton<SoundManager>.GetInstance().PlayBGM(info.name, true, 0.5f);
        }

        Singleton<SDKManager>.GetInstance().UmengEvent("HomeSafeEnter");
        Singleton<SDKManager>.GetInstance().UmengStartLevel("HomeSafeStayTime");

        Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2100, null);

        MonoSingleton<HomeSafeSceneMgr>.GetInstance().InitIpadMaterial();
        Singleton<HomeStartSys>.GetInstance().Show();
        Singleton<SoundManager>.GetInstance().PlaySE(70);
    }

	public override void OnStateLeave()
	{
        Singleton<SDKManager>.GetInstance().UmengFinishLevel("HomeSafeEnter");
        base.OnStateLeave();
	}
}
