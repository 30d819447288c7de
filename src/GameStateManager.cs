/// <summary>
/// 游戏状态切换
/// </summary>
public class GameStateManager : SingletonNoMono<GameStateManager>
{
    public GameStateBase pCurrentGS { get; private set; }

    /// <summary>
    /// The current state is set before Enter, so code run by Enter sees the new state; the old
    /// state gets no call.
    /// </summary>
    public void ChangeGS(GameStateBase state)
    {
        pCurrentGS = state;
        state.Enter();
    }

    public void ChangeGS<T>() where T : GameStateBase, new()
    {
        ChangeGS(new T());
    }
}
