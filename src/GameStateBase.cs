/// <summary>
/// 游戏状态的基类
/// </summary>
public class GameStateBase
{
    /// <summary>
    /// Set by each subclass constructor.
    /// </summary>
    public EGameState pGameState { get; protected set; }

    public virtual void Enter()
    {
    }

    /// <summary>
    /// Stores data on the panel's mData before returning it, so the panel can read it when shown.
    /// </summary>
    public UIBoxBase CreateAndGetUIPage<T>(object data) where T : UIBoxBase
    {
        T page = UIManager.Instance.GetPanel<T>();
        page.mData = data;
        return page;
    }
}
