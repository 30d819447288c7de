/// <summary>
/// 道具配置
/// </summary>
public class PropData
{
    public string name;
    public string tips;
}
