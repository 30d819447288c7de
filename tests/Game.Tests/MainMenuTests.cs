/*
 * Drives the main menu as a player would, clicking objects by path and pressing keys through
 * GameRun, and checks role browsing and buying, starting a run, the navigation buttons, the
 * activity switch, quitting, the new-day reward, the guides and the role-appear message. Most
 * tests pass GameRun.Today so no new-day popup covers the menu; each Start gives a fresh scene and
 * save unless keepSave carries the last save over.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainMenuTests
{
    const string Choose = "RushModPanel/RoleChoose/";

    /// <summary>
    /// An inactive or missing path makes GameObject.Find give null, so this throws
    /// NullReferenceException rather than failing an assert.
    /// </summary>
    static string Text(string path) { return GameObject.Find(path).GetComponent<Text>().text; }

    [Fact]
    public void BrowsingIsCyclicAndDotsModelAndButtonFollow()
    {
        GameRun.Start(GameRun.Today);
        GameRun.Click(Choose + "LeftBtn");
        // Left from the first role wraps to the one marked by dot Dlg3; browsing a locked role
        // leaves curRoleID at 1101 and offers Get.
        Assert.Equal(1101, DataCenter.Instance.RoleDataHandle.curRoleID);
        Assert.True(GameRun.Active(Choose + "RoleList/Dlg3/Img"));
        Assert.False(GameRun.Active(Choose + "RoleList/Dlg0/Img"));
        Assert.True(GameRun.Active(Choose + "RoleRawImg/IdleRoot/FrozenDeer"));
        Assert.False(GameRun.Active(Choose + "RoleRawImg/IdleRoot/Bobby"));
        Assert.Equal(UIButtonDotMode.Get, GameRun.ButtonMode());
        Assert.Equal("Image/RushModPanel/Get", Text(Choose + "UpRolebtn"));
        GameRun.Click(Choose + "RightBtn");
        Assert.Equal(1101, DataCenter.Instance.RoleDataHandle.curRoleID);
        Assert.Equal(UIButtonDotMode.Stronger, GameRun.ButtonMode());
    }

    [Fact]
    public void DragSwitchesRoleAndTapPlaysShowWhileStanding()
    {
        GameRun.Start(GameRun.Today);
        GameObject show = GameObject.Find(Choose + "RoleShow");
        // Presses at x = 500 on the role show and releases at 500 + dx, with two frames for the
        // panel to read it: negative dx shows the next role, positive the previous, 0 is a tap.
        Action<float> drag = dx =>
        {
            Engine.SetMouse(true, 500f);
            Engine.PointerDown(show);
            Engine.SetMouse(false, 500f + dx);
            GameRun.Steps(2);
        };
        drag(-80f);
        Assert.True(GameRun.Active(Choose + "RoleRawImg/IdleRoot/FeiFei"));
        Assert.Equal(1101, DataCenter.Instance.RoleDataHandle.curRoleID);
        Assert.Equal(UIButtonDotMode.Get, GameRun.ButtonMode());
        drag(80f);
        Assert.True(GameRun.Active(Choose + "RoleRawImg/IdleRoot/Bobby"));

        // After 36 frames the idle model has settled to stand, and a tap with no movement plays
        // show.
        GameRun.Wait(1.2f);
        Animator idle = GameObject.Find(Choose + "RoleRawImg/IdleRoot/Bobby").GetComponent<Animator>();
        Assert.True(idle.GetCurrentAnimatorStateInfo(0).IsName("stand"));
        drag(0f);
        Assert.True(idle.GetCurrentAnimatorStateInfo(0).IsName("show"));
    }

    [Fact]
    public void BuyingPaysUnlocksAndShowsTheGift()
    {
        GameRun.Start(GameRun.Today);
        GameRun.Click(Choose + "RightBtn");
        GameRun.Click(Choose + "UpRolebtn");
        // Buying the role after 1101 asks first, with its price of 800 in the tip.
        Assert.Contains("金币800", Text("TipPanel/Text"));
        GameRun.Click("TipPanel/ConfirmBtn");

        Assert.True(DataCenter.Instance.RoleDataHandle.CheckRoleUnlock(2101));
        // Prop 10041 is what is paid: a fresh save's 1000 less the price of 800 leaves 200.
        Assert.Equal(200, DataCenter.Instance.PlayerData.Props[10041]);
        Assert.Equal("2101x1", Text("GetPropPanel/Props"));
        Assert.Equal(UIButtonDotMode.Using, GameRun.ButtonMode());
        GameRun.Start(keepSave: true);
        Assert.True(DataCenter.Instance.RoleDataHandle.CheckRoleUnlock(2101));
    }

    [Fact]
    public void BuyingWithoutEnoughOrByGiftOnlyOpensOffers()
    {
        // With only 100 of prop 10041 the confirm shows the shortage message and unlocks nothing;
        // the extra step runs a frame before the text is read.
        GameRun.Start((p, r) => { GameRun.Today(p, r); p.Props[10041] = 100; });
        GameRun.Click(Choose + "RightBtn");
        GameRun.Click(Choose + "UpRolebtn");
        GameRun.Click("TipPanel/ConfirmBtn");
        GameRun.Steps(1);
        Assert.Equal("金币不足！", Text("TipPanel/Text"));
        Assert.False(DataCenter.Instance.RoleDataHandle.CheckRoleUnlock(2101));
        GameRun.Click("TipPanel/ConfirmBtn");

        // The next role opens the shop's Diamond page on confirm, and the one after that, 4101,
        // goes to the Gift page without any tip and without paying.
        GameRun.Click(Choose + "RightBtn");
        GameRun.Click(Choose + "UpRolebtn");
        GameRun.Click("TipPanel/ConfirmBtn");
        GameRun.Steps(1);
        Assert.Equal("Diamond", Text("ShopPanel/Page"));
        GameRun.Click("ShopPanel/Close");

        GameRun.Click(Choose + "RightBtn");
        GameRun.Click(Choose + "UpRolebtn");
        Assert.False(GameRun.Active("TipPanel"));
        Assert.Equal("Gift", Text("ShopPanel/Page"));
        Assert.False(DataCenter.Instance.RoleDataHandle.CheckRoleUnlock(4101));
        Assert.Equal(100, DataCenter.Instance.PlayerData.Props[10041]);
    }

    [Fact]
    public void BeginStartsUnlockedRoleAfterDelayAndSendsLockedOneToShop()
    {
        GameRun.Start(GameRun.Today);
        // Begin opens the pass selection only after a delay: not at once, but within 12 frames,
        // closing the main panel.
        GameRun.Click("RushModPanel/BeginBtn");
        Assert.False(GameRun.Active("PassSelectPanel"));
        GameRun.Wait(0.4f);
        Assert.True(GameRun.Active("PassSelectPanel"));
        Assert.False(GameRun.Active("RushModPanel"));

        GameRun.Start(GameRun.Today);
        // Starting the endless mode with a locked role shows a tip whose confirm sends the player
        // to the shop's Gift page instead of the endless panel.
        GameRun.Click(Choose + "LeftBtn");
        GameRun.Click("RushModPanel/EndlessModeBtn");
        GameRun.Click("TipPanel/ConfirmBtn");
        Assert.Equal("Gift", Text("ShopPanel/Page"));
        Assert.False(GameRun.Active("EndlessPanel"));

        DataCenter.Instance.RoleDataHandle.curRoleID = 4101;
        UIManager.Instance.GetPanel<RushModPanel>().BeginGameCtl();
        Assert.Equal(UILanguage.RoleUnlock, Text("TipPanel/Text"));
    }

    [Fact]
    public void NavigationButtonsOpenTheirPages()
    {
        GameRun.Start(GameRun.Today);
        GameRun.Click("RushModPanel/ListInfo/DutyBtn");
        Assert.Equal("0", Text("TaskPanel/Tab"));
        GameRun.Start(GameRun.Today);
        GameRun.Click("RushModPanel/ListInfo/AchieveBtn");
        Assert.Equal("2", Text("TaskPanel/Tab"));
        Assert.False(GameRun.Active("RushModPanel"));
        foreach (var (button, page) in new[] { ("PetBtn", "PetPanel"), ("RoleBtn", "CharacterPanel"),
            ("ShopBtn", "ShopPanel"), ("SignUpBtn", "DailyPanel"), ("ActivtyBtn", "ActivityGamePanel") })
        {
            // Each button gets a fresh game, since opening a page can close the main panel; the
            // page name is the assert message.
            GameRun.Start(GameRun.Today);
            GameRun.Click("RushModPanel/ListInfo/" + button);
            Assert.True(GameRun.Active(page), page);
        }
    }

    [Fact]
    public void ActivityButtonWaitsForTheServerAndTellsWhenNoneIsOn()
    {
        // The menu is entered directly through GSMain, skipping GameRoot's start, and the button
        // is clicked with no frame run, so it answers with a waiting tip.
        GameRun.Fresh();
        DataCenter.Instance.LoadConfigData();
        GameRun.Today(DataCenter.Instance.PlayerData, null);
        GameStateManager.Instance.ChangeGS(new GSMain(null));
        Engine.PointerClick(GameObject.Find("RushModPanel/ListInfo/ActivtyBtn"));
        Assert.Equal("正在更新活动中...!", Text("TipPanel/Text"));

        string file = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources/Config/ActivityOnline.json");
        string switches = System.IO.File.ReadAllText(file);
        try
        {
            // The switch file is overwritten with a list that the test expects to mean no activity
            // is on, and restored in finally so later tests read the real one.
            System.IO.File.WriteAllText(file, "[ 0, 1, 0, 0, 0 ]");
            GameRun.Start(GameRun.Today);
            GameRun.Click("RushModPanel/ListInfo/ActivtyBtn");
            Assert.Equal("暂无最新活动!", Text("TipPanel/Text"));
        }
        finally
        {
            System.IO.File.WriteAllText(file, switches);
        }
    }

    [Fact]
    public void BackAndEscapeQuitUnlessAPopupIsOpen()
    {
        GameRun.Start(GameRun.Today);
        GameRun.Click("RushModPanel/ListInfo/SystemBtn");
        GameRun.Key(KeyCode.Escape);
        Assert.False(Engine.QuitRequested);
        GameRun.Click("SettingPanel/Close");
        GameRun.Key(KeyCode.Escape);
        Assert.True(Engine.QuitRequested);

        GameRun.Start(GameRun.Today);
        GameRun.Click("RushModPanel/BarInfo/BackBtn");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void NewDayDrawsDailyTasksAndGiftIsGivenOnce()
    {
        GameRun.Start((p, r) => { p.LandGameDay = DateTime.Now.DayOfYear - 1; p.IsThirdPassFirstWin = true; });
        PlayerData pData = DataCenter.Instance.PlayerData;
        Assert.True(GameRun.Active("DailyPanel"));
        Assert.Equal(8, pData.DailyNum.Distinct().Count());
        Assert.All(pData.DailyNum, id => Assert.InRange(id, 52101, 52122));
        Assert.Equal(DateTime.Now.DayOfYear, pData.LandGameDay);
        Assert.Equal(50, pData.Props[10042]);
        Assert.Equal("10042x50", Text("GetPropPanel/Props"));

        // Same day, save kept: a duplicate task list is replaced by eight distinct ids, but no
        // panel opens and the gift is not given again, so 10042 stays at 50.
        GameRun.Start((p, r) => p.DailyNum = new[] { 52101, 52101 }, keepSave: true);
        Assert.False(GameRun.Active("DailyPanel"));
        Assert.False(GameRun.Active("GetPropPanel"));
        Assert.Equal(50, DataCenter.Instance.PlayerData.Props[10042]);
        Assert.Equal(8, DataCenter.Instance.PlayerData.DailyNum.Distinct().Count());
    }

    [Fact]
    public void GuidesAreChosenByProgressAndRecordedWhenDone()
    {
        // GuideGroup entries set to 1 choose which guide runs: with group 2, pressing UpRolebtn
        // completes guide 11.
        GameRun.Start((p, r) => { GameRun.Today(p, r); p.GuideGroup[2] = 1; });
        GameRun.Click(Choose + "UpRolebtn");
        Assert.Contains(11, DataCenter.Instance.PlayerData.FinishedGuides);

        GameRun.Start((p, r) => { GameRun.Today(p, r); p.FinishedGuides.Add(11); p.GuideGroup[3] = 1; });
        // With group 3 and guide 11 done, this click sequence makes the guide print its press
        // UpRolebtn prompt and move progress to group 4.
        string said = GameRun.Output(() =>
        {
            GameRun.Click(Choose + "LeftBtn");
            GameRun.Click(Choose + "RightBtn");
            GameRun.Click(Choose + "RightBtn");
            GameRun.Click(Choose + "UpRolebtn");
            GameRun.Click("TipPanel/CancelBtn");
            GameRun.Click("RushModPanel/BeginBtn");
        });
        Assert.Contains("press UpRolebtn", said);
        Assert.Equal(1, DataCenter.Instance.PlayerData.GuideGroup[4]);

        // With group 3 and role 3101 marked in RoleStateDic, the guide opens pass selection by
        // itself at start and records SuperQiangBought.
        GameRun.Start((p, r) => { GameRun.Today(p, r); p.GuideGroup[3] = 1; r.RoleStateDic[3101] = 1; });
        Assert.True(GameRun.Active("PassSelectPanel"));
        Assert.Equal(1, DataCenter.Instance.PlayerData.SuperQiangBought);

        GameRun.Start((p, r) => { GameRun.Today(p, r); p.GuideGroup[4] = 1; });
        GameRun.Click("RushModPanel/ListInfo/PetBtn");
        Assert.Equal(1, DataCenter.Instance.PlayerData.GuideGroup[5]);
    }

    [Fact]
    public void RoleAppearMessageRefreshesTheShownPanelOnly()
    {
        GameRun.Start(GameRun.Today);
        GameRun.Click(Choose + "RightBtn");
        // After AllAdd(2101, 0), a RoleAppear message for 3101 still leaves the button at Get, and
        // only the one for 3041 refreshes it to Using.
        DataCenter.Instance.PlayerData.AllAdd(2101, 0);
        MonoSingleton<PropManager>.Instance.PropDetailItem(new PropTotalInfo(3101, Vector3.zero, 0, EnumDataDef.GameOtherInfo.RoleAppear));
        Assert.Equal(UIButtonDotMode.Get, GameRun.ButtonMode());
        MonoSingleton<PropManager>.Instance.PropDetailItem(new PropTotalInfo(3041, Vector3.zero, 0, EnumDataDef.GameOtherInfo.RoleAppear));
        Assert.Equal(UIButtonDotMode.Using, GameRun.ButtonMode());
    }
}
