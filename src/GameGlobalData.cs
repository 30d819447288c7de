/// <summary>
/// 全局调节数值
/// </summary>
public class GameGlobalData : SingletonNoMono<GameGlobalData>
{
    /// <summary>
    /// Both are plain public fields with defaults, changeable at run time.
    /// </summary>
    public float roleSelectChangeTimeUI = 3f;
    public float roleScreenEdge = 5f;
}
