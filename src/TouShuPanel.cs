/// <summary>
/// 投诉
/// </summary>
public class TouShuPanel : UIBoxBase
{
}
