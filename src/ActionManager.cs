using System.Collections.Generic;

/// <summary>
/// Hands out the hero's actions by action_info id. Each id has one shared Action object, built on
/// first use; an unknown id gives null.
/// </summary>
public class ActionManager
{
    public ActionRunner mainActionRunner;

    private Dictionary<int, AlnoDex.Action> m_actions = new Dictionary<int, AlnoDex.Action>();

    public ActionManager(BaseActor owner)
    {
        mainActionRunner = new ActionRunner(owner);
    }

    public AlnoDex.Action GetAction(int actionId)
    {
        AlnoDex.Action action;
        if (m_actions.TryGetValue(actionId, out action))
            return action;

        TableProto.action_info info = GameDataMgr.actionDatabin.GetDataByKey(actionId);
        if (info == null)
            return null;

        action = new AlnoDex.Action();
        action.actionID = actionId;
        action.animationNames = new string[] { info.name1, info.name2, info.name3 };
        action.fadeTime = info.fadeTime;
        action.isLoop = info.loop != 0;
        action.soundID = (int)info.soundID;
        action.actionState = info.actionState;
        m_actions.Add(actionId, action);
        return action;
    }
}
