/// <summary>
/// 主界面状态：有指令时执行指令，否则打开主界面
/// </summary>
public class GSMain : GameStateBase
{
    /// <summary>
    /// When set, Enter runs this command instead of opening the main panel; GameRoot passes null
    /// for the first entry.
    /// </summary>
    private readonly ISceneCommand command;

    public GSMain(ISceneCommand command)
    {
        pGameState = EGameState.GSMain;
        this.command = command;
    }

    public override void Enter()
    {
        if (command != null)
        {
            command.excute();
        }
        else
        {
            UIManager.Instance.ShowPanel<RushModPanel>();
        }
    }
}
