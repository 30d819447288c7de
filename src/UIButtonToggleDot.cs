/// <summary>
/// 开关按钮，"Img"子物体显示开的状态
/// </summary>
public class UIButtonToggleDot : UIButton
{
    /// <summary>
    /// Starts false and is not read from Img, so call RefreshToggle once to keep them in step.
    /// </summary>
    private bool isOn;

    public bool ToggleClick()
    {
        RefreshToggle(!isOn);
        return isOn;
    }

    public void RefreshToggle(bool on)
    {
        isOn = on;
        transform.Find("Img").gameObject.SetActive(on);
    }
}
