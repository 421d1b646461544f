/*
 * Entering starts the version update; on completion it sets up and loads the Lobby scene
 * resources, then sends use event 2202, closes the launch form and switches to LobbyState.
 */
using UnityEngine;

[GameState]
public class VersionUpdateState : BaseState
{
    public override void OnStateEnter()
    {
        VersionUpdateSystem.GetInstance().StartVersionUpdate(OnVersionUpdateComplete);
    }

    public override void OnStateLeave()
    {
    }

    private void OnVersionUpdateComplete()
    {
        ServerTokenFinish();
    }

    public void ServerTokenFinish()
    {
        MonoSingleton<GameLoader>.GetInstance().SceneResInfos("Lobby");
        MonoSingleton<GameLoader>.GetInstance().Load(LoadFinish);
    }

    public void LoadFinish()
    {
        Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2202, null);
        Singleton<UIManager>.GetInstance().CloseForm("UGUI/Form/System/Launch/LaunchUIForm");
        // The string matches LobbyState's class name, which BaseState reports as its name.
        Singleton<GameStateCtrl>.GetInstance().GotoState("LobbyState");
    }

    private void OnExitGame(UIEvent uiEvent)
    {

    }
}
