/*
 * In-game HUD tests start a level from the garage, then drive the HUD, the pause, win and fail
 * panels and the skip-level ad through command strings. The set and call commands reach fields and
 * methods of named objects, and Text, Visible and Commands.Find read the results. Where a case
 * needs it, a test sets TimeManager.scale, the NO_REWARD_AD variable or User fields directly.
 */
using System;
using UnityEngine;
using Xunit;
using static Game;

public class InGameTests {
    // Starts level 3 (level 4 is locked, so the skip button shows).
    static string Play(params string[] commands) {
        // The 0.1 s wait lets Loading hand over to ingame before the given commands run.
        Boot("click levelIcon3", "wait 0.1");
        return Do(commands);
    }

    [Fact]
    public void TheHudShowsTimeSpeedAndInfo() {
        Play("set gameRule time 125.7", "set car Speed 12.6", "call HUD ShowInfo \"Park here\"", "call HUD FreashGoodData Good");
        // 125.7 seconds is cut to whole seconds, 2 min 5 s, and shown as 02:05.
        Assert.Equal("02:05", Text("HUD.gameTimeText"));
        // Speed 12.6 is shown as 12, truncated rather than rounded.
        Assert.Equal("12", Text("speed.speedText"));
        Assert.True(Visible("HUD.infoText"));
        Assert.Equal("Park here", Text("HUD.infoText"));
        Assert.Equal("Good", Text("HUD.goodText"));
        // With no saved scheme, control set 0 shows and set 1 stays hidden.
        Assert.True(Visible("ctrl0") && !Visible("ctrl1"));
        // The black mask exists at the start and is destroyed within half a second.
        Assert.NotNull(Commands.Find("HUD.blackmask"));
        Do("wait 0.5");
        Assert.Null(Commands.Find("HUD.blackmask"));
    }

    [Fact]
    public void OnlyTheSavedControlSchemeShows() {
        // Setting the CtrlType pref to 1 before the level loads picks the second control set.
        Boot("pref CtrlType 1", "click levelIcon3", "wait 0.1");
        Assert.True(Visible("ctrl1") && !Visible("ctrl0"));
    }

    [Fact]
    public void TheSkipButtonStateSwapsWithTheControls() {
        // The skip button and the controls swap: when one is shown, the other is hidden.
        Play("call HUD SetSkipButtonState False");
        Assert.False(Visible("HUD.skipButton"));
        Assert.True(Visible("controls"));
        Do("call HUD SetSkipButtonState True");
        Assert.True(Visible("HUD.skipButton"));
        Assert.False(Visible("controls"));
        // With skipButton cleared, hiding must not throw and must still reveal the controls.
        Get<CarParkUICtrl>("HUD").skipButton = null;
        Assert.DoesNotContain("Exception", Do("call HUD SetSkipButtonState False"));
        Assert.True(Visible("controls"));
    }

    [Fact]
    public void PauseOpensAndClosesASecondLater() {
        Play("click pauseBtn");
        Assert.True(Visible("pause"));
        // Resume hides the pause view at once but keeps its object active for one second, with the
        // controls already back.
        Do("click resume");
        Assert.False(Visible("pause"));
        Assert.True(Commands.Find("pause").activeSelf && Visible("ctrl0"));
        Do("wait 1");
        Assert.False(Commands.Find("pause").activeSelf);
        // A new pause 0.5 s after a resume, before that deactivation, must still be open once the
        // second has passed.
        Do("click pauseBtn", "click resume", "wait 0.5", "click pauseBtn", "wait 1");
        Assert.True(Visible("pause"));
    }

    [Fact]
    public void WinShowsTheBonusesAndFailShowsOnce() {
        Play("call HUD OpenWin", "call HUD SetWinInfo 30 20 \"3 stars\" fast");
        Assert.True(Visible("win"));
        // The total bonus is the star bonus plus the time bonus: 30 + 20 = 50.
        Assert.Equal(new[] { "30", "20", "50", "3 stars", "fast" }, new[] { Text("starBonue"), Text("timeBonus"), Text("totalBonus"), Text("starInfo"), Text("timeInfo") });
        Do("call HUD OpenFail");
        Assert.True(Visible("fail"));
        // Once the fail panel has been deactivated, a second OpenFail leaves it off, so fail shows
        // only once.
        Do("call fail SetActive False", "call HUD OpenFail");
        Assert.False(Commands.Find("fail").activeSelf);
    }

    [Fact]
    public void AnAdSkipsToTheNextLevel() {
        Play();
        Assert.True(Visible("HUD.skipButton"));
        // The time scale is halved first to check that the skip puts it back to 1.
        TimeManager.scale = 0.5f;
        Do("click skipAd");
        // The skip unlocks level 4 in the data, makes it current and loads it, and level 4 again
        // offers a skip.
        Assert.True(Main.Sington().GetNowLevelData(4).isunlcok);
        Assert.Equal(4, User.nowlevel);
        Assert.Equal(1, TimeManager.scale);
        Assert.Equal("Loading", Application.loadedLevelName);
        Do("wait 0.1");
        Assert.Equal("ingame", Application.loadedLevelName);
        Assert.True(Visible("HUD.skipButton"));
    }

    [Fact]
    public void TheSkipButtonHidesWhenThereIsNothingToSkip() {
        // From level 2 the next level, 3, is already unlocked, so the skip button is hidden.
        Boot("click levelIcon2", "wait 0.1");
        Assert.False(Visible("HUD.skipButton"));
        // With level 40 set directly, loading must not throw, and a forced successful skip ends in
        // the Cover scene.
        User.nowlevel = 40;
        Application.LoadLevel("ingame");
        Assert.DoesNotContain("Exception", Do("wait 0.1"));
        Assert.False(Visible("HUD.skipButton"));
        Do("call HUD.skipButton SuccessSkipLevel", "wait 0.1");
        Assert.Equal("Cover", Application.loadedLevelName);
    }

    [Fact]
    public void WithNoAdTheSkipSaysSo() {
        Play();
        // Without a rewarded ad the skip shows the no-ads message, and the level and scene stay as
        // they were.
        Environment.SetEnvironmentVariable("NO_REWARD_AD", "1");
        Do("click skipAd");
        Assert.Equal(WatchAdToUnlockItem.noAdsAvailable, Text("infoWindow.info"));
        Assert.Equal(3, User.nowlevel);
        Assert.Equal("ingame", Application.loadedLevelName);
    }
}
