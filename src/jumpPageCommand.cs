/// <summary>
/// 跳到选关界面
/// </summary>
public class jumpPageCommand : ISceneCommand
{
    public void excute()
    {
        // Shows with null mData, reusing the cached panel if one exists.
        UIManager.Instance.ShowPanel<PassSelectPanel>();
    }
}
