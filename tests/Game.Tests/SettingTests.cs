/*
 * Drive the settings panel from the main menu's system button, flipping toggles and checking audio
 * playback, saved PlayerData flags and the toggle images. State is checked again after
 * GameRun.Start(keepSave: true) to show it persists. The last test rewrites SystemCaller.json to
 * switch About rows and the About button, and restores the file in a finally block.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SettingTests
{
    const string Menu = "RushModPanel/ListInfo/SystemBtn";

    [Fact]
    public void MusicAndSoundTogglesStopAudioAndHoldAfterRestart()
    {
        GameRun.Start();
        Assert.True(AudioManager.Instance.IsAudioPlaying("zutiqu"));
        // A daily panel opens at start. Closing it leaves no pop-ups, so the next pop-up seen is
        // the settings panel.
        GameRun.Click("DailyPanel/Close");
        Assert.False(UIManager.Instance.HasPopUps());
        GameRun.Click(Menu);
        Assert.True(UIManager.Instance.HasPopUps());
        GameRun.Click("SettingPanel/Close");

        GameRun.Click(Menu);
        GameRun.Click("SettingPanel/ToggleItem1");
        GameRun.Click("SettingPanel/ToggleItem2");
        // Music and sound changes take effect only on Close, so the track keeps playing until
        // then.
        Assert.True(AudioManager.Instance.IsAudioPlaying("zutiqu"));
        GameRun.Click("SettingPanel/Close");
        Assert.False(AudioManager.Instance.IsAudioPlaying("zutiqu"));
        Assert.False(DataCenter.Instance.PlayerData.IsMusicOpen);
        Assert.False(UIManager.Instance.HasPopUps());

        // A restart that keeps the save must play no audio at all. The toggle images reopen
        // switched off.
        Assert.DoesNotContain("[audio] play", GameRun.Output(() =>
        {
            GameRun.Start(keepSave: true);
            GameRun.Click(Menu);
        }));
        Assert.False(GameRun.Active("SettingPanel/ToggleItem1/Img"));
        Assert.False(GameRun.Active("SettingPanel/ToggleItem2/Img"));
    }

    [Fact]
    public void ToggleFlipsOnlyItsOwnState()
    {
        GameRun.Start();
        GameRun.Click(Menu);
        GameRun.Click("SettingPanel/ToggleItem3");
        // ToggleItem3 maps to control state 2. Flipping it leaves state 1 unchanged, and a second
        // click turns it back on.
        Assert.False(DataCenter.Instance.PlayerData.GameCtlStateCheck(2));
        Assert.False(GameRun.Active("SettingPanel/ToggleItem3/Img"));
        Assert.True(DataCenter.Instance.PlayerData.GameCtlStateCheck(1));
        GameRun.Click("SettingPanel/ToggleItem3");
        Assert.True(DataCenter.Instance.PlayerData.GameCtlStateCheck(2));
        Assert.True(GameRun.Active("SettingPanel/ToggleItem3/Img"));
    }

    [Fact]
    public void SoundsPlayOnlyWhileSoundIsOn()
    {
        GameRun.Start();
        GameRun.Click(Menu);
        GameRun.Click("SettingPanel/ToggleItem2");
        GameRun.Click("SettingPanel/Close");
        // With sound off, the menu's open sound must not appear in the output.
        Assert.DoesNotContain("UI_common_open", GameRun.Output(() => GameRun.Click(Menu)));
    }

    [Fact]
    public void AboutShowsRowsAndButtonAsThePlatformSays()
    {
        GameRun.Start();
        GameRun.Click(Menu);
        GameRun.Click("SettingPanel/AboutBtn");
        // Opening About hides SettingPanel. The default config shows the Telephone row.
        Assert.False(GameRun.Active("SettingPanel"));
        Assert.Equal("功夫鸡之勇往直前", GameObject.Find("AboutUSPanel/GameInfoList/GameName").GetComponent<UnityEngine.UI.Text>().text);
        Assert.True(GameRun.Active("AboutUSPanel/GameInfoList/Telephone"));
        GameRun.Click("AboutUSPanel/Close");
        Assert.False(GameRun.Active("AboutUSPanel"));

        // The file is read from the build output folder. Its text is saved and written back in
        // finally, so later tests see the original settings even if an assert fails.
        string file = Path.Combine(AppContext.BaseDirectory, "Resources/Config/SystemCaller.json");
        string settings = File.ReadAllText(file);
        try
        {
            // With AboutInfoShow 1 and AboutInfoSimple 0, the CP and Telephone rows are hidden
            // while Version stays visible.
            File.WriteAllText(file, "{ \"AboutInfoShow\": 1, \"AboutInfoSimple\": 0 }");
            GameRun.Start();
            GameRun.Click(Menu);
            GameRun.Click("SettingPanel/AboutBtn");
            Assert.False(GameRun.Active("AboutUSPanel/GameInfoList/CP"));
            Assert.False(GameRun.Active("AboutUSPanel/GameInfoList/Telephone"));
            Assert.True(GameRun.Active("AboutUSPanel/GameInfoList/Version"));

            // With AboutInfoShow 0, the About button itself is hidden.
            File.WriteAllText(file, "{ \"AboutInfoShow\": 0, \"AboutInfoSimple\": 1 }");
            GameRun.Start();
            GameRun.Click(Menu);
            Assert.False(GameRun.Active("SettingPanel/AboutBtn"));
        }
        finally
        {
            File.WriteAllText(file, settings);
        }
    }
}
