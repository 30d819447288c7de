/*
 * On a fresh start, checks that the main menu shows with current role 1101. Its idle model is
 * shown, only the first list entry is highlighted, and the button mode is Stronger.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void NewPlayerSeesMainMenuWithFirstRoleCurrent()
    {
        GameRun.Start();

        Assert.True(GameRun.Active("RushModPanel"));
        Assert.True(GameRun.Active("CommonPanel"));
        Assert.Equal(1101, DataCenter.Instance.RoleDataHandle.curRoleID);
        Assert.True(GameRun.Active("RushModPanel/RoleChoose/RoleRawImg/IdleRoot/Bobby"));
        Assert.True(GameRun.Active("RushModPanel/RoleChoose/RoleList/Dlg0/Img"));
        Assert.False(GameRun.Active("RushModPanel/RoleChoose/RoleList/Dlg1/Img"));
        Assert.Equal(UIButtonDotMode.Stronger, GameRun.ButtonMode());
    }
}
