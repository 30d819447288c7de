/// <summary>
/// 界面数据记录的基类
/// </summary>
public class AbstractStruct
{
}
