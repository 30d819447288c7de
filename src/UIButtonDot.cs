/*
 * Refresh sets ButtonMode before touching the Text, so a missing Text throws with the mode already
 * changed.
 */
using UnityEngine.UI;

/// <summary>
/// 带模式的按钮，Refresh换图并记住模式
/// </summary>
public class UIButtonDot : UIButton
{
    public UIButtonDotMode ButtonMode { get; private set; }

    public void Refresh(string spritePath, UIButtonDotMode mode)
    {
        ButtonMode = mode;
        // 没有美术资源，图片路径写在按钮的Text上
        GetComponent<Text>().text = spritePath;
    }
}
