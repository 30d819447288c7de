/// <summary>
/// 选关
/// </summary>
public class PassSelectPanel : UIBoxBase
{
}
