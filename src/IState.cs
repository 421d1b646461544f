/// <summary>
/// 状态机里的一个状态，按 name 注册。
/// </summary>
public interface IState
{
    string name { get; }

    void OnStateEnter();

    void OnStateLeave();

    void OnStateOverride();

    void OnStateResume();
}
