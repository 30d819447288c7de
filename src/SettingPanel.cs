/*
 * Settings popup with three toggles and an About button whose visibility SystemCaller decides. The
 * toggle at list index i flips game-control state i in PlayerData on each click. OnShow redraws
 * the toggles from that state, and OnHide copies states 0 and 1 into the music and sound flags and
 * starts or stops the background track to match.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;



public class SettingPanel : UIBoxBase
{
    #region UIBoxBase
    protected override void OnCreate()
    {
        base.OnCreate();

        GetElement<UIButton>("Close").OnBindEventClick(ButtonClick);
        AboutBtn = GetElement<UIButton>("AboutBtn");
        AboutBtn.OnBindEventClick(ButtonClick);
        Toggle1 = GetElement<UIButtonToggleDot>("ToggleItem1");
        Toggle1.OnBindEventClick(ButtonClick);
        Toggle2 = GetElement<UIButtonToggleDot>("ToggleItem2");
        Toggle2.OnBindEventClick(ButtonClick);
        Toggle3 = GetElement<UIButtonToggleDot>("ToggleItem3");
        Toggle3.OnBindEventClick(ButtonClick);

        // List order must match the state indices 0, 1 and 2 that OnShow reads and ButtonClick
        // writes.
        TogList.Add(Toggle1);
        TogList.Add(Toggle2);
        TogList.Add(Toggle3);

    }

    protected override void OnShow()
    {
        base.OnShow();

        AudioManager.Instance.PlayAudio("UI_common_open", DataCenter.Instance.PlayerData.UICameraTrans);
        // The About button is visible only when SystemCaller returns 1.
        if (SystemCaller.Instance.AboutInfoShow_Function() == 1)
        {
            AboutBtn.gameObject.SetActive(true);
        }
        else
        {
            AboutBtn.gameObject.SetActive(false);
        }
        for (int i = 0; i < TogList.Count; i++)
        {
            
            // Toggles show stored state on every show, so clicks made in an earlier visit appear
            // here.
            TogList[i].RefreshToggle(DataCenter.Instance.PlayerData.GameCtlStateCheck(i));
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
        PlayerData pData = DataCenter.Instance.PlayerData;
        // State 0 drives music and state 1 sound; state 2 is stored but not applied here.
        pData.IsMusicOpen = pData.GameCtlStateCheck(0);
        pData.IsSoundOpen = pData.GameCtlStateCheck(1);
        if (pData.IsMusicOpen)
        {
            // Starts the looping background track only if it is not already playing, so closing
            // the panel does not restart it.
            if (!AudioManager.Instance.IsAudioPlaying("zutiqu"))
            {
                AudioManager.Instance.PlayAudio("zutiqu", DataCenter.Instance.PlayerData.UICameraTrans, true, false, EnumDataDef.AudioType.BgMusic);
            }
        }
        else
        {
            AudioManager.Instance.StopAudio("zutiqu");
        }
    }
    #endregion
    #region ElementControl

    UIButtonToggleDot Toggle1;
    UIButtonToggleDot Toggle2;
	UIButtonToggleDot Toggle3;
	UIButton AboutBtn;

    List<UIButtonToggleDot> TogList = new List<UIButtonToggleDot>();

    #endregion
    #region AddOrRemoveElement

    public void ButtonClick(GameObject go)
    {
        if (go.name.Equals("Close"))
        {
            AudioManager.Instance.PlayAudio("UI_common_close", DataCenter.Instance.PlayerData.UICameraTrans);
            Hide();
        }
        else if (go.name.Equals("ToggleItem1"))
        {
            // ToggleClick's result chooses whether state 0 is added or removed; the other two
            // toggles do the same for states 1 and 2.
            if (go.GetComponent<UIButtonToggleDot>().ToggleClick())
            {
                DataCenter.Instance.PlayerData.GameCtlStateAdd(0);
            }
            else
            {
                DataCenter.Instance.PlayerData.GameCtlStateMin(0);
            }
        }
        else if (go.name.Equals("ToggleItem2"))
        {
            if (go.GetComponent<UIButtonToggleDot>().ToggleClick())
            {
                DataCenter.Instance.PlayerData.GameCtlStateAdd(1);
            }
            else
            {
                DataCenter.Instance.PlayerData.GameCtlStateMin(1);
            }
        }
        else if (go.name.Equals("ToggleItem3"))
        {
            if (go.GetComponent<UIButtonToggleDot>().ToggleClick())
            {
                DataCenter.Instance.PlayerData.GameCtlStateAdd(2);
            }
            else
            {
                DataCenter.Instance.PlayerData.GameCtlStateMin(2);
            }
        }
        else if (go.name.Equals("AboutBtn"))
        {
            // The settings panel hides before AboutUSPanel opens, so the two are not shown
            // together.
            Hide();
            ShowPanel<AboutUSPanel>();
        }
    }
    #endregion
}
