/// <summary>
/// Keeps one state machine, registers the attribute-marked state classes through the attribute's
/// assembly on Initialize, then changes states by name and reports the top state's name, or a
/// placeholder when there is none.
/// </summary>
public class GameStateAttribute: AutoRegisterAttribute { }

public class GameStateCtrl: Singleton<GameStateCtrl>
{
    private StateMachine m_gameState = new StateMachine();

    public string CurrentStateName 
	{
		get
		{
			IState currState = GetCurrentState();
			return (currState == null) ? "unkown state" : currState.name;
		}
	}

    public void Initialize()
    {
        m_gameState.RegisterStateByAttributes<GameStateAttribute>(typeof(GameStateAttribute).Assembly);
    }

    public void Uninitialize() 
    {
		m_gameState.Clear();
		m_gameState = null;
    }

    public void GotoState(string name)
    {
        m_gameState.ChangeState(name);
    }

    public IState GetCurrentState()
    {
        return m_gameState.TopState();
    }
}
