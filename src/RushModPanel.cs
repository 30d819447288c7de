/*
 * Drives the lobby panel. On show it runs the guide checks, refreshes daily data, registers for
 * prop notifications and builds a role carousel: one dot per role plus a rendered idle model.
 * OnshowRoleID is the role being browsed. Left/right buttons, drag gestures and an auto-advance
 * coroutine all move it through the sorted RoleIdList, then call UIImageDotListRefresh and
 * RoleRefresh in that order to update the dots, the action button and the model. Purchases go
 * through a config-priced confirm tip, and OnHide undoes the show-time setup.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Implements IProp so PropManager can push prop changes into PropDetailInfo while the panel is
/// shown; OnShow registers it and OnHide removes it.
/// </summary>
public class RushModPanel :UIBoxBase, IProp
{
    #region UIBoxBase

    protected override void OnCreate()
    {
        // RoleIdList is filled only here from the role dictionary's keys, so roles added to the
        // dictionary later join the carousel only when the panel is created again.
        RoleIdList = new List<int>();
        rawImage = transform.Find("RoleChoose/RoleRawImg").GetComponent<RawImage>();
        ShadowRawImg = transform.Find("RoleChoose/ShadowRawImg").GetComponent<RawImage>();

        BeginBtn = GetElement<UIButton>("BeginBtn");
        BeginBtn.OnBindEventClick(ButtonClick);
        EndlessModeBtn = GetElement<UIButton>("EndlessModeBtn");
        EndlessModeBtn.OnBindEventClick(ButtonClick);

        GetElement<UIButton>("BarInfo/BackBtn").OnBindEventClick(ButtonClick);

        PetBtn = GetElement<UIButton>("ListInfo/PetBtn");
        PetBtn.OnBindEventClick(ButtonClick);
        GetElement<UIButton>("ListInfo/RoleBtn").OnBindEventClick(ButtonClick);
        GetElement<UIButton>("ListInfo/AchieveBtn").OnBindEventClick(ButtonClick);
        GetElement<UIButton>("ListInfo/DutyBtn").OnBindEventClick(ButtonClick);
        GetElement<UIButton>("ListInfo/ShopBtn").OnBindEventClick(ButtonClick);
        GetElement<UIButton>("ListInfo/SignUpBtn").OnBindEventClick(ButtonClick);
        GetElement<UIButton>("ListInfo/SystemBtn").OnBindEventClick(ButtonClick);
        ActivtyBtn = GetElement<UIButton>("ListInfo/ActivtyBtn");
        ActivtyBtn.OnBindEventClick(ButtonClick);

        LeftBtn = GetElement<UIButton>("RoleChoose/LeftBtn");
        RightBtn = GetElement<UIButton>("RoleChoose/RightBtn");
        LeftBtn.OnBindEventClick(ButtonClick);
        RightBtn.OnBindEventClick(ButtonClick);
        RoleShow = GetElement<UIButton>("RoleChoose/RoleShow");
        // RoleShow reacts to the press rather than a click, so a drag starts on press and
        // StopRoleRotate judges it on release.
        RoleShow.OnBindEventDown(StartRoleRotate);
        UPRoleBtn = GetElement<UIButtonDot>("RoleChoose/UpRolebtn");
        UPRoleBtn.OnBindEventClick(ButtonClick);
        UPRoleImg = GetElement<UIImage>("RoleChoose/UpRolebtn/Img");
        usingImg = GetElement<UIImage>("RoleChoose/useImg");

        roleDlg = transform.Find("RoleChoose/RoleList/Dlg0").gameObject;
        // Replaces the field's default of 3 seconds; it is the auto-advance interval used by
        // ChangeRole.
        ChangeRoleTime = GameGlobalData.Instance.roleSelectChangeTimeUI;

        foreach (var valuePair in DataCenter.Instance.RoleDataHandle.RoleStateDic)
        {
            RoleIdList.Add(valuePair.Key);
        }
        // Sorting makes left/right stepping follow ascending id order, whatever enumeration order
        // the dictionary (and so the dots) uses.
        RoleIdList.Sort();
    }
    private void TouShuBtnClick(GameObject go)
    {
        if (go.name.Equals("TouShuBtn"))
        {
            ShowPanel<TouShuPanel>();
        }
    }

    public override void PlayShowAnimation()
    {
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Reset to pending until the CheckActivityState callback in ActivityOnlineShow sets 1 or
        // -1, so a click on ActivtyBtn before then shows the updating tip.
        ActivityOnlineFlag = 0;
        CheckGuideStep();
        AudioManager.Instance.PlayAudio("UI_common_close", DataCenter.Instance.PlayerData.UICameraTrans);

        RandomLogic random = new RandomLogic();
        // When RandomArrayEffect rejects the stored DailyNum, a fresh one is drawn with the same
        // arguments the daily reset below uses.
        if (random.RandomArrayEffect(DataCenter.Instance.PlayerData.DailyNum) == false)
        {
            DataCenter.Instance.PlayerData.DailyNum = random.RandomArray(52101, 52122, 8);
        }

        ShowPanel<CommonPanel>();

        RefreshOnShowRole();
        
        MonoSingleton<PropManager>.Instance.RegisterNotify(this);

        // The gift is granted once and the flag cleared, so later shows skip it; SaveConfigData at
        // the end persists the cleared flag.
        if (DataCenter.Instance.PlayerData.IsThirdPassFirstWin)
        {
            MonoSingleton<GiftManager>.Instance.GetThirdPassFirstWinGift();
            DataCenter.Instance.PlayerData.IsThirdPassFirstWin = false;
        }

        ActivityOnlineShow();


        // New-day test: a later day of the year or a later year. Example: stored day 365 of one
        // year, now day 1 of the next; 1 > 365 fails but the year test passes, so tasks reset,
        // DailyNum is redrawn and DailyPanel opens.
        if ((System.DateTime.Now.DayOfYear > DataCenter.Instance.PlayerData.LandGameDay) || (System.DateTime.Now.Year > DataCenter.Instance.PlayerData.LandGameYear))
        {
            DataCenter.Instance.PlayerData.DailyTasksClean();
            DataCenter.Instance.PlayerData.DailyNum = random.RandomArray(52101, 52122, 8);
            ShowPanel<DailyPanel>();
            DataCenter.Instance.PlayerData.LandGameDay = System.DateTime.Now.DayOfYear;
            DataCenter.Instance.PlayerData.LandGameYear = System.DateTime.Now.Year;
        }
        // Persists everything changed above, including DailyNum, the gift flag and the stored day
        // and year.
        DataCenter.Instance.PlayerData.SaveConfigData();
    }
    #endregion
    #region Data

    /// <summary>
    /// Owns the render texture and idle models; created in RoleDisplayInit and released in
    /// RoleDisplayRelease, and RoleRefresh, StartRoleRotate and ShowRoleAnimation all need it to
    /// exist.
    /// </summary>
    private RenderIdleUnit IdlesUnit;
    private Animator charaAni;
    private Animator changerAni;
    private Animator petAni;
    private GameObject roleDlg;
    private UIImage usingImg;

    /// <summary>
    /// One dot per role in the dictionary's enumeration order; filled in RoleDisplayInit and
    /// cleared in RoleDisplayRelease, so it is rebuilt on every show.
    /// </summary>
    private List<UIImageDot> roleList = new List<UIImageDot>();
    private UIButtonDot UPRoleBtn;
    private UIImage UPRoleImg;
    private List<int> RoleIdList;

    /// <summary>
    /// The role browsed in the carousel, which can differ from curRoleID; set to 0 on hide and
    /// reloaded on show.
    /// </summary>
    private int OnshowRoleID;
    #endregion
    #region ElementControl

    private RawImage rawImage;
    private RawImage ShadowRawImg;

    #region itemlock
    private UIButton BeginBtn; 
    private UIButton EndlessModeBtn; 
    #endregion
    private UIButton RightBtn;
    private UIButton LeftBtn;
    private UIButton PetBtn;
    private UIButton RoleShow;
    private UIButton ActivtyBtn;

    /// <summary>
    /// Mouse x captured when a drag starts; StopRoleRotate compares it with the release position.
    /// </summary>
    private float inputpos;
    private float NowRoleAngle;

    /// <summary>
    /// Cost type of the role last offered for purchase; NoEnough2Pay reads it to pick the shortage
    /// message, so it must be set before a purchase is confirmed.
    /// </summary>
    private int costTypeID;
    /// <summary>
    /// 0 while the activity check is pending, 1 when an activity is active, -1 when none is.
    /// </summary>
    private int ActivityOnlineFlag;
    /// <summary>
    /// Loop flag for ChangeRole; a manual left/right selection clears it, ending the auto-advance.
    /// </summary>
    private bool it_Action;

    private float ChangeRoleTime = 3f;
    /// <summary>
    /// Index in RoleIdList of the role before the last automatic or drag step; ChangeRole stops
    /// once it reaches the last index.
    /// </summary>
    private int GameRoleCurNum = 1;
    #endregion
    #region OnShow
    public void RefreshOnShowRole()
    {
        OnshowRoleID = DataCenter.Instance.RoleDataHandle.curRoleID;
        RoleDisplayInit();
    }
    #endregion
    #region AddOrRemoveElement

    private void CheckGuideStep()
    {
        PlayerData pData = DataCenter.Instance.PlayerData;
        // CheckGuideStep runs before RefreshOnShowRole, so OnshowRoleID is not yet set here; the
        // guide starts from curRoleID, the role this show will display.
        if (!pData.FinishedGuides.Contains(11)&&pData.GuideGroup[2]!=0)
        {
            GuidStep11StartCharacter step = new GuidStep11StartCharacter(UPRoleBtn);
            GuideManager.Instance.StartGuide(step);
        }
        else if (pData.GuideGroup[3] != 0 && pData.GuideGroup[4] == 0)
        {
            if (!DataCenter.Instance.RoleDataHandle.CheckRoleUnlock(3101))
            {
                // The thousands digit of curRoleID minus 3 gives direction and step count.
                // Example: a 5xxx id gives 2, so the guide points at LeftBtn for 2 steps; 2xxx
                // gives -1, so RightBtn for 1 step; 3xxx gives 0 and falls to RightBtn with 0
                // steps.
                int leftorright = (DataCenter.Instance.RoleDataHandle.curRoleID / 1000) - 3;
                GuidStep14StartCharacter step;
                if (leftorright > 0)
                {
                    step = new GuidStep14StartCharacter(LeftBtn, UPRoleBtn, BeginBtn, Mathf.Abs(leftorright));
                }
                else
                {
                    step = new GuidStep14StartCharacter(RightBtn, UPRoleBtn, BeginBtn, Mathf.Abs(leftorright));
                }
                GuideManager.Instance.StartGuide(step);
            }
            else
            {
                // Reached only when role 3101 is already unlocked: no guide runs; SuperQiangBought
                // is set and the game state changes to GSMain with a jumpPageCommand.
                pData.SuperQiangBought = 1;
                DataCenter.Instance.PlayerData = pData;
                GSMain gs = new GSMain(new jumpPageCommand());
                GameStateManager.Instance.ChangeGS(gs);

               
                
            }
         
        }
        else if (pData.GuideGroup[4] != 0 && pData.GuideGroup[5] == 0)
        {
            GuidStep18StartPet step = new GuidStep18StartPet(PetBtn);
            GuideManager.Instance.StartGuide(step);
        }
    }

    private void RoleDisplayInit()
    {
        // Dots are named Dlg0 to DlgN-1 under roleDlg for the N dictionary entries, matching the
        // index order UIImageDotListRefresh uses.
        GameRoleCurNum = 0;
        for (int i = 0; i < DataCenter.Instance.RoleDataHandle.RoleStateDic.Count; i++)
        {
            roleList.Add(AddElement<UIImageDot>(roleDlg, string.Format("Dlg{0}", i)));
        }
        UIImageDotListRefresh();
        // The idle unit renders into rawImage, and the shadow image shows the same texture.
        IdlesUnit = new RenderIdleUnit(rawImage);
        ShadowRawImg.texture = IdlesUnit.pTexture;

        RoleRefresh();
    }


    IEnumerator ChangeRole()
    {
        // Waits one interval, then steps right every ChangeRoleTime seconds. GameRoleCurNum holds
        // the index before each step, so with 4 roles starting at index 0 it stops after the step
        // from index 3, back on the first role.
        it_Action = true;
        yield return new WaitForSeconds(ChangeRoleTime);
        while (it_Action == true)
        {
            OnSelectRoleClick_Right();
            if (GameRoleCurNum == DataCenter.Instance.RoleDataHandle.RoleStateDic.Count - 1)
            {
                it_Action = false;
            }


            yield return new WaitForSeconds(ChangeRoleTime);
        }
    }

    /// <summary>
    /// The browsed role becomes the current role only through Use, Begin or Endless. The mode set
    /// on UPRoleBtn here decides what the UpRolebtn click does in ButtonClick.
    /// </summary>
    public void UIImageDotListRefresh()
    {
        int i = 0;
        foreach (var valuePair in DataCenter.Instance.RoleDataHandle.RoleStateDic)
        {
            // Dot i lights when the i-th dictionary key is the browsed role; this needs roleList
            // to have an entry for every key, as RoleDisplayInit creates.
            if (valuePair.Key == OnshowRoleID)
            {
                roleList[i].ShowAndHide(true);
            }
            else
            {
                roleList[i].ShowAndHide(false);
            }
            i++;
        }

        // Button mode: browsed role is current and unlocked gives Stronger; unlocked but not
        // current gives Using; locked gives Get.
        if (OnshowRoleID == DataCenter.Instance.RoleDataHandle.curRoleID && DataCenter.Instance.RoleDataHandle.CheckRoleUnlock(OnshowRoleID))
        {
            usingImg.gameObject.SetActive(false);
            UPRoleBtn.Refresh("Image/RushModPanel/Strong", UIButtonDotMode.Stronger);
        }
        else if (DataCenter.Instance.RoleDataHandle.CheckRoleUnlock(OnshowRoleID))
        {
            usingImg.gameObject.SetActive(false);
            UPRoleBtn.Refresh("Image/RushModPanel/Use", UIButtonDotMode.Using);
        }
        else
        {
            usingImg.gameObject.SetActive(false);
            UPRoleBtn.Refresh("Image/RushModPanel/Get", UIButtonDotMode.Get);
        }


        // A current role that CheckIsLevelMax reports at max level has Stronger overridden by the
        // Use image and Using mode.
        if (OnshowRoleID == DataCenter.Instance.RoleDataHandle.curRoleID && DataCenter.Instance.RoleDataHandle.CheckIsLevelMax(OnshowRoleID,0))
        {
            UPRoleBtn.Refresh("Image/RushModPanel/Use", UIButtonDotMode.Using);
            if (usingImg.gameObject.activeSelf == true)
            {
                UPRoleBtn.gameObject.SetActive(false);
            }
        }
    }

    #endregion
    #region BtnClick

    /// <summary>
    /// Manual step: stops auto-advance and the purchase voice, then moves one place in RoleIdList
    /// with wrap-around. Example with ids [a,b,c]: LeftBtn on a shows c, RightBtn on c shows a. If
    /// OnshowRoleID is not in the list, nothing moves but the views still refresh.
    /// </summary>
    private void OnSelectRoleClick(GameObject go)
    {
        GameCommand.StopBuyInforVoice();
        it_Action = false;
        for (int i = 0, j = RoleIdList.Count; i < j; i++)
        {

            if (OnshowRoleID == RoleIdList[i])
            {
                if (go.name.Equals("LeftBtn"))
                {
                    OnshowRoleID = i > 0 ? RoleIdList[i - 1] : RoleIdList[j - 1];

                }
                if (go.name.Equals("RightBtn"))
                {
                    OnshowRoleID = i < j - 1 ? RoleIdList[i + 1] : RoleIdList[0];

                }
                break;
            }
        }

        UIImageDotListRefresh();

        RoleRefresh();
    }

    /// <summary>
    /// Same right step as OnSelectRoleClick, but records the starting index in GameRoleCurNum for
    /// ChangeRole and leaves it_Action and the voice alone.
    /// </summary>
    private void OnSelectRoleClick_Right()
    {
        for (int i = 0, j = RoleIdList.Count; i < j; i++)
        {

            if (OnshowRoleID == RoleIdList[i])
            {

                GameRoleCurNum = i;
                OnshowRoleID = i < j - 1 ? RoleIdList[i + 1] : RoleIdList[0];

                break;
            }
        }

        UIImageDotListRefresh();

        RoleRefresh();
    }

    private void RoleRefresh()
    {
        // Plays the browsed role's voice, then replaces the shown model with its idle model and
        // triggers Show when AddIdle returned an Animator.
        GameCommand.PlayBuyInfoVoice(OnshowRoleID);
        IdlesUnit.ClearIdles(-1.15f);
    
        charaAni = IdlesUnit.AddIdle(OnshowRoleID, new Vector3(0, 0.53f, 0));
        
        if (charaAni != null)
        {
            charaAni.SetTrigger(AnimNameDefine.GetTrigger(AnimNameDefine.Show));
        }
    }
    private IEnumerator SetAni()
    {
        yield return new WaitForSeconds(0);
    }
    protected override void OnHide()
    {
        base.OnHide();
        // Clearing OnshowRoleID means the next OnShow reloads it from curRoleID through
        // RefreshOnShowRole.
        OnshowRoleID = 0;
        GameCommand.StopBuyInforVoice();
        RoleDisplayRelease();
        MonoSingleton<PropManager>.Instance.UnRegisterNotify(this);
    }

    /// <summary>
    /// Routes every bound button by its GameObject name, so renaming an object in the hierarchy
    /// disconnects its branch here.
    /// </summary>
    private void ButtonClick(GameObject go)
    {
        if (go.name.Equals("BeginBtn"))
        {
            if (DataCenter.Instance.RoleDataHandle.CheckRoleUnlock(OnshowRoleID))
            {
                RoleDataHandle rD = DataCenter.Instance.RoleDataHandle;
                // Commits the browsed role as curRoleID before starting; a locked role instead
                // gets a confirm tip whose confirm opens the shop's Gift page.
                rD.curRoleID = OnshowRoleID;
                DataCenter.Instance.RoleDataHandle = rD;

                ShowAnimationPlay(true);

                // GameStart is passed by name with 0.3, so renaming GameStart needs this string
                // changed too.
                WaitMethod("GameStart", 0.3f);
                
            }
            else
            {
                TipData tData = new TipData(EnumDataDef.TipType.Confirm, "请先到商店解锁该角色");
                TipPanel tpl = ShowPanel<TipPanel>(tData);
                tpl.OnTipConfirm = JumpShopPanel;
            }
        }
        else if (go.name.Equals("EndlessModeBtn"))
        {
            if (DataCenter.Instance.RoleDataHandle.CheckRoleUnlock(OnshowRoleID))
            {
                RoleDataHandle rD = DataCenter.Instance.RoleDataHandle;
                rD.curRoleID = OnshowRoleID;
                DataCenter.Instance.RoleDataHandle = rD;

                // Same commit as BeginBtn, then this panel hides and EndlessPanel opens.
                Hide();
                ShowPanel<EndlessPanel>();
            }
            else
            {
                TipData tData = new TipData(EnumDataDef.TipType.Confirm, "请先到商店解锁该角色");
                TipPanel tpl = ShowPanel<TipPanel>(tData);
                tpl.OnTipConfirm = JumpShopPanel;
            }
        }
        else if (go.name.Equals("BackBtn"))
        {
            PauseGame();
        }

        else if (go.name.Equals("PetBtn"))
        {
            Hide();
            ShowPanel<PetPanel>();
        }
        else if (go.name.Equals("RoleBtn"))
        {
            Hide();
            ShowPanel<CharacterPanel>();
        }
        else if (go.name.Equals("AchieveBtn"))
        {
            Hide();

            // AchieveBtn and DutyBtn share TaskPanel: AchieveBtn passes state 2 and DutyBtn state
            // 0 before showing it.
            TaskPanel tPane = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<TaskPanel>(null) as TaskPanel;
            if (tPane)
            {
                tPane.SetStateData(2);
                tPane.Show();
            }
        }
        else if (go.name.Equals("DutyBtn"))
        {
            Hide();

            TaskPanel tPane = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<TaskPanel>(null) as TaskPanel;
            if (tPane)
            {
                tPane.SetStateData(0);
                tPane.Show();
            }
        }
        else if (go.name.Equals("ShopBtn"))
        {
            ShowPanel<ShopPanel>(EnumDataDef.ShopPage.Diamond);
        }
        else if (go.name.Equals("SignUpBtn"))
        {
            ShowPanel<DailyPanel>();
        } 
        else if (go.name.Equals("SystemBtn"))
        {
            ShowPanel<SettingPanel>();
        }
        else if (go.name.Equals("ActivtyBtn"))
        {
            // Three outcomes: a tip while the check is pending, the activity panel when one is
            // active, another tip when none is.
            if (ActivityOnlineFlag == 0)
            {
                TipData tipData = new TipData(EnumDataDef.TipType.Activity, "正在更新活动中...!");
                ShowPanel<TipPanel>(tipData);
            }
            else if (ActivityOnlineFlag == 1)
            {
                ShowPanel<ActivityGamePanel>();
            }
            else if (ActivityOnlineFlag == -1)
            {
                TipData tipData = new TipData(EnumDataDef.TipType.Activity, "暂无最新活动!");
                ShowPanel<TipPanel>(tipData);
            }
        }
        else if (go.name.Equals("LeftBtn"))
        {
            OnSelectRoleClick(go);

        }
        else if (go.name.Equals("RightBtn"))
        {
            OnSelectRoleClick(go);
        }
        else if (go.name.Equals("UpRolebtn"))
        {
            // The mode comes from UIImageDotListRefresh: Stronger opens CharacterPanel, Get starts
            // a purchase, Using makes the browsed role current and refreshes so the button turns
            // to Stronger, or stays Using at max level.
            if (UPRoleBtn.ButtonMode == UIButtonDotMode.Stronger)
            {
                Hide();
                ShowPanel<CharacterPanel>();
            }
            else if (UPRoleBtn.ButtonMode == UIButtonDotMode.Get)
            {
                OnClickBuyRole();
            }
            else if (UPRoleBtn.ButtonMode == UIButtonDotMode.Using)
            {
                RoleDataHandle rD = DataCenter.Instance.RoleDataHandle;
                rD.curRoleID = OnshowRoleID;
                DataCenter.Instance.RoleDataHandle = rD;
                UIImageDotListRefresh();
            }
        }
    }

    /// <summary>
    /// Both BackBtn and Escape in Update end here: the close sound plays, then SystemCaller quits
    /// the game.
    /// </summary>
    void PauseGame()
    {
        AudioManager.Instance.PlayAudio("UI_common_close", DataCenter.Instance.PlayerData.UICameraTrans);
        SystemCaller.Instance.QuitGame();
    }
    private void JumpShopPanel(GameObject go)
    {
        ShowPanel<ShopPanel>(EnumDataDef.ShopPage.Gift);
    }
    private void ActivityOnlineShow()
    {
        // ActivityOnlineFlag is set only inside this callback; until it runs, the flag keeps the 0
        // set in OnShow.
        MonoSingleton<ActivityOnlineCtl>.Instance.CheckActivityState(() =>
        {
            // The flag becomes 1 if any of these four activities is active.
            if (DataCenter.Instance.PlayerData.ActivityIndexControl(EnumDataDef.OnlineActivity.CubeZhuanPan)
                || DataCenter.Instance.PlayerData.ActivityIndexControl(EnumDataDef.OnlineActivity.OnlineDay)
                || DataCenter.Instance.PlayerData.ActivityIndexControl(EnumDataDef.OnlineActivity.OnlineTime)
                || DataCenter.Instance.PlayerData.ActivityIndexControl(EnumDataDef.OnlineActivity.Exchange))
            {
                ActivityOnlineFlag = 1;
            }
            else
            {
                ActivityOnlineFlag = -1;
            }
        });
    }
    /// <summary>
    /// Returns true after prompting to buy when charId is locked, false when it is unlocked; the
    /// prompt matches OnClickBuyRole's and reads cost from OnshowRoleID's config.
    /// </summary>
    bool RemindPurchaseChar(int charId)
    {
        if (!(DataCenter.Instance.RoleDataHandle.CheckRoleUnlock(charId)))
        {
            costTypeID = ConfigDataT<RoleData>.dataMap[OnshowRoleID].costType;
            if (costTypeID != 0)
            {
                int costValue = ConfigDataT<RoleData>.dataMap[OnshowRoleID].costValue;
                var tipSB = new System.Text.StringBuilder();
                tipSB.AppendFormat("是否花费<color=#3A5FCD>{0}{1}</color>购买该角色？",ConfigDataT<PropData>.dataMap[costTypeID].tips,costValue);
                TipData tipData = new TipData(EnumDataDef.TipType.ConfirmCancle, tipSB.ToString());
                TipPanel tp = ShowPanel<TipPanel>(tipData);
                tp.OnTipConfirm = OnConfirmBuyRole;
            }
            else
            {
                MonoSingleton<GiftManager>.Instance.OpenSignleCharaGiftUI(OnshowRoleID);
            }
            return true;
        }
        return false;
    }

   

    /// <summary>
    /// A nonzero cost type shows a confirm/cancel tip with the prop's tips text and the cost,
    /// confirming into OnConfirmBuyRole; cost type 0 opens GiftManager's single-role gift UI.
    /// costTypeID is kept for NoEnough2Pay.
    /// </summary>
    void OnClickBuyRole()
    {
        costTypeID = ConfigDataT<RoleData>.dataMap[OnshowRoleID].costType;
        if (costTypeID != 0)
        {
            int costValue = ConfigDataT<RoleData>.dataMap[OnshowRoleID].costValue;
            var tipSB = new System.Text.StringBuilder();
            tipSB.AppendFormat("是否花费<color=#3A5FCD>{0}{1}</color>购买该角色？", ConfigDataT<PropData>.dataMap[costTypeID].tips, costValue);
            TipData tipData = new TipData(EnumDataDef.TipType.ConfirmCancle, tipSB.ToString());
            TipPanel tp = ShowPanel<TipPanel>(tipData);
            tp.OnTipConfirm = OnConfirmBuyRole;
        }
        else
        {
            MonoSingleton<GiftManager>.Instance.OpenSignleCharaGiftUI(OnshowRoleID);
        }
    }
    /// <summary>
    /// Re-reads cost from config. When MinusProp deducts it, AllAdd grants the role, data is
    /// written back, the button refreshes (now Use or Strong) and GetPropPanel shows one of the
    /// role id.
    /// </summary>
    void OnConfirmBuyRole(GameObject go)
    {
        
        PlayerData pData = DataCenter.Instance.PlayerData;
        int costType = ConfigDataT<RoleData>.dataMap[OnshowRoleID].costType;
        int costValue = ConfigDataT<RoleData>.dataMap[OnshowRoleID].costValue;
        if (pData.MinusProp(costType, costValue))
        {
            RoleDataHandle rDHandle = DataCenter.Instance.RoleDataHandle;
            pData.AllAdd(OnshowRoleID, 0);
            DataCenter.Instance.RoleDataHandle = rDHandle;
            DataCenter.Instance.PlayerData = pData;
            UIImageDotListRefresh();

            Dictionary<int, int> propDic = new Dictionary<int, int>();
            propDic.Add(OnshowRoleID, 1);
            GetPropContextInfo gptData = new GetPropContextInfo(propDic,"Image/CommonIcon/","TitleCongratulationsGet");
            ShowPanel<GetPropPanel>(gptData);
        }
        else
        {
            // Invoked by name with zero delay, so renaming NoEnough2Pay needs this string changed
            // too.
            Invoke("NoEnough2Pay", 0);
        }
        
    }
    
    void NoEnough2Pay()
    {
        // Diamonds go to GiftManager. Any other type shows a shortage tip built from that prop's
        // name.
        if (costTypeID == (int)EnumDataDef.PropDataName.OwnDiamond)
        {
            MonoSingleton<GiftManager>.Instance.DiamondAndGiftUnEnough();
        }
        else
        {
            var tipSB = new System.Text.StringBuilder();
            tipSB.AppendFormat("{0}不足！", ConfigDataT<PropData>.dataMap[costTypeID].name);
            TipData tipData = new TipData(EnumDataDef.TipType.Confirm, tipSB.ToString());
            ShowPanel<TipPanel>(tipData);
        }
    }

    /// <summary>
    /// Undoes RoleDisplayInit: clearing the dots keeps the next show from appending to stale ones,
    /// CommonPanel from OnShow is hidden and the idle resources are released.
    /// </summary>
    void RoleDisplayRelease()
    {
        roleList.Clear();
        HidePanel<CommonPanel>();
        IdlesUnit.ReleaseSourse();
    }
    #endregion
    #region Control

    /// <summary>
    /// Checks curRoleID, not the browsed role, before opening PassSelectPanel.
    /// </summary>
    public void BeginGameCtl()
    {
        if (DataCenter.Instance.RoleDataHandle.CheckRoleUnlock(DataCenter.Instance.RoleDataHandle.curRoleID))
        {
            ShowPanel<PassSelectPanel>();
        }
        else
        {
            TipData tData = new TipData(EnumDataDef.TipType.Confirm, UILanguage.RoleUnlock);
            ShowPanel<TipPanel>(tData);
        }
    }

    #endregion
    #region IProp
    public void PropDetailInfo(PropTotalInfo val)
    {
        // Only this prop id with the RoleAppear submode refreshes dots and button; other
        // notifications are ignored.
        if (val.ID == 3041 && val.SubMode == EnumDataDef.GameOtherInfo.RoleAppear)
        {
            UIImageDotListRefresh();
        }
    }
    #endregion

    #region WaitMethod

    /// <summary>
    /// start method
    /// </summary>
    private void GameStart()
    {
        Hide();
        ShowPanel<PassSelectPanel>();
    }

    public void EndlessStart()
    {
        GameStateManager.Instance.ChangeGS<GSEndless>();
    }
    #endregion
    #region RoleRotate

    /// <summary>
    /// The coroutine is started by name so StopRoleRotate can stop it by the same name; Unity's
    /// string StopCoroutine only stops coroutines started with a string.
    /// </summary>
    public void StartRoleRotate(GameObject go)
    {
        NowRoleAngle = IdlesUnit.IdleRoot.eulerAngles.y;
        inputpos = Input.mousePosition.x;
        AudioManager.Instance.PlayAudio("UI_common_button", DataCenter.Instance.PlayerData.UICameraTrans);
        StartCoroutine("RoleRotate");
    }

    void ShowRoleAnimation()
    {
        // A tap fires showT on every model only while the first model's base layer is in "stand";
        // IdleRoot must have at least one child with an Animator.
        if (IdlesUnit.IdleRoot.GetChild(0).GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("stand"))
        {
            for (int i = 0; i < IdlesUnit.IdleRoot.childCount; i++)
            {
                IdlesUnit.IdleRoot.GetChild(i).GetComponent<Animator>().SetTrigger("showT");
            }
        }
    }

    public void StopRoleRotate()
    {
        // A release within 1 pixel of the press is a tap. Otherwise a left drag steps to the next
        // role and a right drag to the previous, both wrapping. Example: press at 400, release at
        // 250, 150 > 0, so next role.
        if (Mathf.Abs(inputpos - Input.mousePosition.x) < 1f)
        {
            ShowRoleAnimation();
        }
        else
        {
            for (int i = 0, j = RoleIdList.Count; i < j; i++)
            {

                if (OnshowRoleID == RoleIdList[i])
                {
                    GameRoleCurNum = i;
                    if (inputpos - Input.mousePosition.x > 0)
                    {
                        OnshowRoleID = i < j - 1 ? RoleIdList[i + 1] : RoleIdList[0];
                    }
                    else
                    {
                        OnshowRoleID = i > 0 ? RoleIdList[i - 1] : RoleIdList[j - 1];
                    }
                    break;
                }
            }
            // Dots, button mode and model follow the shown role, locked or not.
            UIImageDotListRefresh();
            RoleRefresh();
        }
        // Stops the polling coroutine, so each press is judged once on release.
        StopCoroutine("RoleRotate");

    }
    public IEnumerator RoleRotate()
    {
        while (true)
        {
            // Polls once per frame: nothing happens while the button is held, and the first frame
            // it is up calls StopRoleRotate.
            if (Input.GetMouseButton(0))
            {
            }
            else
            {
                StopRoleRotate();
            }
            yield return null;
        }
    }

    #endregion

    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Debug.LogError("quit game called!");
            // Escape does nothing while UIManager reports popups; otherwise it quits like BackBtn.
            if (UIManager.Instance.HasPopUps())
                return;
            PauseGame();
        }
    }
}
