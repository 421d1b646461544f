using UnityEngine;
[GameState]
public class LoadingState : BaseState
{
    public override void OnStateEnter()
    {
        // Entering only opens the loading form. Leaving closes nothing here.
        LoadingSystem.GetInstance().OpenLoadingFom();
    }
    
    public override void OnStateLeave()
    {
        
    }
}
