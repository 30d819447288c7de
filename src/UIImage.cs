/// <summary>
/// 图片控件
/// </summary>
public class UIImage : UIElement
{
}
