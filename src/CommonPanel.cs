/// <summary>
/// 公共顶栏
/// </summary>
public class CommonPanel : UIBoxBase
{
}
