/*
 * Entering plays looped background music from key 156 of its sound table at half volume if
 * present, records an analytics entry and a stay timer, sends use event 2001, prepares the scene
 * material, shows the start system and plays effect 165.
 */
using UnityEngine;

[GameState]
public class RedHatState : BaseState
{
    //进入场景
    public override void OnStateEnter()
    {
        base.OnStateEnter();

        var info = GameDataMgr.redSoundInfoDatabin.GetDataByKey(156);
        if (info != null)
        {
            Singleton<SoundManager>.GetInstance().PlayBGM(info.name, true, 0.5f);
        }

        Singleton<SDKManager>.GetInstance().UmengEvent("RedHatEnter");
        Singleton<SDKManager>.GetInstance().UmengStartLevel("RedHatStayTime");

        Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2001, null);

        MonoSingleton<RedHatSceneMgr>.GetInstance().InitIpadMaterial();
        Singleton<RedHatStartSys>.GetInstance().Show();
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(165);
    }

    public override void OnStateLeave()
    {
        base.OnStateLeave();
    }
}
