/// <summary>
/// Base of the actor states that BehaviorAction switches between; OnUpdate runs every frame while
/// the state is current.
/// </summary>
public class BehaviorBaseState : BaseState
{
    protected BaseActor m_baseActor;
    protected BehaviorAction m_behaviorAction;

    public BehaviorBaseState(BaseActor baseActor, BehaviorAction behaviorAction)
    {
        m_baseActor = baseActor;
        m_behaviorAction = behaviorAction;
    }

    public virtual void OnUpdate(float delta)
    {
    }
}
