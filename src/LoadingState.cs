using UnityEngine;
[GameState]
public class LoadingState : BaseState
{
    public override void OnStateEnter()
    {
        // Entering opens the loading form and its bar. Leaving closes nothing here.
        LoadingSystem.GetInstance().OpenLoadingFom();
        LoadingSystem.GetInstance().OpenLoadingBarForm();
    }
    
    public override void OnStateLeave()
    {
        
    }
}
