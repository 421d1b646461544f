namespace AlnoDex
{
    /// <summary>
    /// The action ActionManager hands out; it is a SoulGame.Action, so BehaviorAction plays either.
    /// </summary>
    public class Action : SoulGame.Action
    {
    }
}
