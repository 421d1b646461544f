/// <summary>
/// Watches the actor's main animation for the actor states.
/// </summary>
public class ActionRunner
{
    private BaseActor m_actor;

    public ActionRunner(BaseActor actor)
    {
        m_actor = actor;
    }

    /// <summary>
    /// True once the animation has played out (nothing is playing any more).
    /// </summary>
    public bool CheckAnimaIsPlay()
    {
        return !m_actor.mAnimaBase.IsPlaying();
    }
}
