/// <summary>
/// 活动
/// </summary>
public class ActivityGamePanel : UIBoxBase
{
}
