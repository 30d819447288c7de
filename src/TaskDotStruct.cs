/// <summary>
/// 任务Struct.
/// </summary>
public class TaskDotStruct : AbstractStruct
{
    /// <summary>
    /// GameObjectPath
    /// </summary>
    public string Path;
    /// <summary>
    /// TaskIcon
    /// </summary>
    public string TaskIcon = string.Empty;
    /// <summary>
    /// TaskTip
    /// </summary>
    public string TaskTip;
    /// <summary>
    /// GetProp
    /// </summary>
    public string GetProp;
    /// <summary>
    /// GetPropCount
    /// </summary>
    public string GetPropCount;
    /// <summary>
    /// ButtonState
    /// </summary>
    public BtnState ButtonState;

    /// <summary>
    /// ProcessCur
    /// </summary>
    public int ProcessCur = -1;
    /// <summary>
    /// ProcessMax
    /// </summary>
    public int ProcessMax = -1;

    /// <summary>
    /// Position of this entry; the shown code sets no default, so it starts at zero.
    /// </summary>
    public int Index;
}
