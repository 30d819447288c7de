/*
 * Builds an About panel: on creation it binds the Close button and caches text elements, and each
 * time it is shown it asks SystemCaller whether to reveal the contact rows, plays the open sound
 * and writes the game name. Clicking Close plays the close sound and hides the panel.
 */
using UnityEngine;

/// <summary>
/// 关于
/// </summary>
public class AboutUSPanel : UIBoxBase
{
    protected override void OnCreate()
    {
        base.OnCreate();
        // 获取界面中名为"Close"的UIButton组件并绑定事件
        this.GetElement<UIButton>("Close").OnBindEventClick(ButtonClick);
        // 根据名称获取并赋值UIText变量
        GameName = this.GetElement<UIText>("GameInfoList/GameName");
        Company = this.GetElement<UIText>("GameInfoList/Company");
        Telephone = this.GetElement<UIText>("GameInfoList/Telephone");
        Version = this.GetElement<UIText>("GameInfoList/Version");
        StateMents = this.GetElement<UIText>("StateMents");
    }
    protected override void OnShow()
    {
        base.OnShow();
        // 根据系统调用更新信息展示
        if (SingletonNoMono<SystemCaller>.Instance.AboutInfoSimple_Function() == 1)
        {
            ShowMore(true);
        }
        else
        {
            ShowMore(false);
        }
        // 播放音效
        AudioManager.Instance.PlayAudio("UI_common_open", DataCenter.Instance.PlayerData.UICameraTrans,
            false, false, EnumDataDef.AudioType.Sound, 1);
        // 显示游戏信息
        ShowInfo();
    }

    // 显示或隐藏更多信息，根据传入的布尔值决定
    public void ShowMore(bool flag)
    {
        // 获取名为"CP"的UIText组件，并根据参数设置其为活动或非活动状态
        this.GetElement<UIText>("GameInfoList/CP").gameObject.SetActive(flag);
        // 继续获取其他指定名称的UIText组件并同样设置它们的活动状态
        this.GetElement<UIText>("GameInfoList/Company").gameObject.SetActive(flag);
        // Rows are looked up by path on every call instead of using the cached fields.
        this.GetElement<UIText>("GameInfoList/Tel").gameObject.SetActive(flag);
        this.GetElement<UIText>("GameInfoList/Telephone").gameObject.SetActive(flag);
    }

    /// <summary>
    /// Relies on GameName having been cached in OnCreate.
    /// </summary>
    public void ShowInfo()
    {
        // 设置游戏名称
        GameName.SetText("功夫鸡之勇往直前");
    }

    public void ButtonClick(GameObject go)
    {
        // The match is on the clicked object's name, so renaming the button stops it closing the
        // panel.
        if (go.name.Equals("Close"))
        {
            // 播放关闭音效
            AudioManager.Instance.PlayAudio("UI_common_close", DataCenter.Instance.PlayerData.UICameraTrans,
                false, false, EnumDataDef.AudioType.Sound, 1);
            // 执行隐藏界面操作
            Hide();
        }
    }

    // 定义UIText类型的变量
    private UIText GameName;
    private UIText Company;
    private UIText Telephone;
    private UIText Version;
    private UIText StateMents;
}
