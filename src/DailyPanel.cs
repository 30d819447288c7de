/*
 * Binds its Close button when created; a click only hides the panel.
 */
using UnityEngine;

/// <summary>
/// 每日签到
/// </summary>
public class DailyPanel : UIBoxBase
{
    protected override void OnCreate()
    {
        base.OnCreate();
        GetElement<UIButton>("Close").OnBindEventClick(ButtonClick);
    }

    private void ButtonClick(GameObject go)
    {
        Hide();
    }
}
