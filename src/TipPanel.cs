/*
 * Both buttons share ButtonClick, which hides the panel and then runs OnTipConfirm only when the
 * clicked object is named ConfirmBtn. mData must be a TipData, or OnShow's cast throws.
 */
using System;
using UnityEngine;

/// <summary>
/// 提示框：显示TipData的文字，确认时调用OnTipConfirm
/// </summary>
public class TipPanel : UIBoxBase
{
    public Action<GameObject> OnTipConfirm;

    protected override void OnCreate()
    {
        base.OnCreate();
        GetElement<UIButton>("ConfirmBtn").OnBindEventClick(ButtonClick);
        GetElement<UIButton>("CancelBtn").OnBindEventClick(ButtonClick);
    }

    protected override void OnShow()
    {
        base.OnShow();
        TipData data = (TipData)mData;
        // Cleared on every show, so assign OnTipConfirm after ShowPanel returns.
        OnTipConfirm = null;
        GetElement<UIText>("Text").SetText(data.text);
        GetElement<UIButton>("CancelBtn").gameObject.SetActive(data.type == EnumDataDef.TipType.ConfirmCancle);
    }

    private void ButtonClick(GameObject go)
    {
        Hide();
        if (go.name.Equals("ConfirmBtn") && OnTipConfirm != null)
        {
            OnTipConfirm(go);
        }
    }
}
