/*
 * The start button hides this panel, then asks RushModPanel to start the endless run.
 */
using UnityEngine;

/// <summary>
/// 无尽模式，开始按钮进入无尽跑酷
/// </summary>
public class EndlessPanel : UIBoxBase
{
    protected override void OnCreate()
    {
        base.OnCreate();
        GetElement<UIButton>("StartBtn").OnBindEventClick(ButtonClick);
    }

    private void ButtonClick(GameObject go)
    {
        Hide();
        UIManager.Instance.GetPanel<RushModPanel>().EndlessStart();
    }
}
