/*
 * Shows the GetPropContextInfo stored in mData each time the panel opens; any other mData type
 * fails the cast.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// 获得道具弹窗
/// </summary>
public class GetPropPanel : UIBoxBase
{
    protected override void OnCreate()
    {
        base.OnCreate();
        GetElement<UIButton>("Close").OnBindEventClick(ButtonClick);
    }

    protected override void OnShow()
    {
        base.OnShow();
        GetPropContextInfo info = (GetPropContextInfo)mData;
        GetElement<UIText>("Title").SetText(info.titleKey);
        // Props {1: 100, 2: 5} show as "1x100 2x5".
        GetElement<UIText>("Props").SetText(string.Join(" ", info.props.Select(p => p.Key + "x" + p.Value)));
    }

    private void ButtonClick(GameObject go)
    {
        Hide();
    }
}
