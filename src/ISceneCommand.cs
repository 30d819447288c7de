/// <summary>
/// Implementers must declare excute with this exact spelling to satisfy the interface.
/// </summary>
public interface ISceneCommand
{
    /// <summary>
    /// 执行指令
    /// </summary>
    void excute();
}
