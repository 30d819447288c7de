/*
 * The Close button hides the panel, and every Show writes mData.ToString() into Page, so showing
 * it with null data throws.
 */
using UnityEngine;

/// <summary>
/// 商店，打开时显示传入的页签
/// </summary>
public class ShopPanel : UIBoxBase
{
    protected override void OnCreate()
    {
        base.OnCreate();
        GetElement<UIButton>("Close").OnBindEventClick(ButtonClick);
    }

    protected override void OnShow()
    {
        base.OnShow();
        GetElement<UIText>("Page").SetText(mData.ToString());
    }

    private void ButtonClick(GameObject go)
    {
        Hide();
    }
}
