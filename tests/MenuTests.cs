/*
 * Menu tests cover the coin display, the shop, settings and sound toggles, the daily reward, the
 * offer and remove-ads buttons and the widget stack. Panels are widgets held by WidgetManager;
 * Open only asks whether the manager still returns a widget by name, which is checked apart from
 * whether its object is visible. Tests boot into the garage and change User, PlayerPrefs or
 * TimeManager directly. They then step time with wait commands to catch delayed effects.
 */
using System;
using eeGames.Widget;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class MenuTests {
    /// <summary>
    /// Counts a widget as open while WidgetManager returns it for the given name.
    /// </summary>
    static bool Open(WidgetName id) {
        return WidgetManager.Instance.GetWidget(id) != null;
    }

    [Fact]
    public void TheCoinDisplayFollowsTheMoneyAndTogglesTheShop() {
        Boot();
        User.money = 1234;
        // The coin text refreshes on a period between 0.4 and 0.6 s: it still shows 2000 at 0.4 s
        // and shows 1234 at 0.6 s.
        Do("wait 0.4");
        Assert.Equal("2000", Text("coins.numberText"));
        Do("wait 0.2");
        Assert.Equal("1234", Text("coins.numberText"));
        // The coins button toggles the shop, and from the garage the shop hides its close button.
        Do("click coins");
        Assert.True(Open(WidgetName.ShopPanle));
        Assert.False(Visible("shopClose"));
        Do("click coins");
        Assert.False(Open(WidgetName.ShopPanle));
        // Opened from inside a level, the shop shows its close button.
        Do("click levelIcon1", "wait 0.1", "click coins");
        Assert.True(Visible("shopClose"));
    }

    [Fact]
    public void TheCoinDisplayRunsOnRealSecondsAtTimeScaleZero() {
        Boot();
        // At time scale 0, after the object is re-enabled, the display still updates within 0.6 s,
        // so its timer runs on real seconds.
        TimeManager.scale = 0;
        Do("call coins SetActive False", "call coins SetActive True");
        User.money = 777;
        Do("wait 0.6");
        Assert.Equal("777", Text("coins.numberText"));
    }

    [Fact]
    public void TheShopHidesTheCoinAdderWhileItShows() {
        Boot("click topBar.shopButton");
        Assert.True(Visible("ShopPanle"));
        // CoinAdder hides while the shop shows and returns when the shop is popped by button or
        // closed by onCloseShop.
        Assert.False(Visible("CoinAdder"));
        Do("click popBtn");
        Assert.False(Open(WidgetName.ShopPanle));
        Assert.True(Visible("CoinAdder"));
        Do("click popBtn");
        Assert.True(Open(WidgetName.ShopPanle));
        Do("call ShopPanle onCloseShop");
        Assert.False(Open(WidgetName.ShopPanle));
        Assert.True(Visible("CoinAdder"));
    }

    [Fact]
    public void TheSettingsButtonTogglesThePanel() {
        // Opening settings plays setmusic, shows setBtn and hides the daily button.
        Assert.Contains("Sound: setmusic", Boot("click settingBtn"));
        Assert.True(Visible("SettingPanel") && Visible("setBtn"));
        Assert.False(Visible("dailyBtn"));
        Do("click settingBtn");
        Assert.False(Open(WidgetName.SettingPanel));
        Assert.False(Visible("setBtn"));
    }

    [Fact]
    public void TheTopBarsSettingsTurnBlueAfterTwoSeconds() {
        // Opened from the top bar, the colour image turns from white to blue between 1.9 and 2.0
        // s.
        Boot("click topBar.settingButton", "wait 1.9");
        Assert.True(Visible("SettingPanel"));
        Assert.Equal(Color.white, Get<Image>("SettingPanel.colorImage").color);
        Do("wait 0.1");
        Assert.Equal(Color.blue, Get<Image>("SettingPanel.colorImage").color);
    }

    [Fact]
    public void TheSoundTogglesSetTheVolumes() {
        Boot("click settingBtn", "click SettingPanel.sound");
        Assert.Equal(0f, PersistentAudioSettings.MixerVolume);
        // With the mixer at 0, even the settings button's setmusic sound is not logged.
        Assert.DoesNotContain("Sound:", Do("click settingBtn", "click settingBtn", "click SettingPanel.music"));
        Assert.Equal(0f, PersistentAudioSettings.MusicVolume);
        Do("click SettingPanel.sound");
        Assert.Equal(1f, PersistentAudioSettings.MixerVolume);
        // The toggles take the saved volumes when the panel is rebuilt, so with both volumes at 0
        // both toggles are off.
        PersistentAudioSettings.MixerVolume = 0;
        Do("click back", "wait 0.1", "click settingBtn");
        Assert.False(Get<Toggle>("SettingPanel.sound").isOn || Get<Toggle>("SettingPanel.music").isOn);
    }

    [Fact]
    public void TheDailyPanelOpensOnADaysFirstStart() {
        Boot();
        // Clearing the prefs makes the next garage start count as the day's first, which opens
        // DailyPanel.
        PlayerPrefs.DeleteAll();
        Do("click back", "wait 0.1");
        Assert.True(Visible("DailyPanel") && Visible("dailyBtn"));
        // A second start on the same day leaves the panel closed.
        Do("click back", "wait 0.1");
        Assert.False(Open(WidgetName.DailyPanel));
        // A stored day different from today makes the next start count as a new day, for example
        // day 100 gives 101 and day 365 gives 1; the panel then saves today's DayOfYear.
        Do("pref oldDailyDayNumber " + (DateTime.Now.DayOfYear % 365 + 1), "click back", "wait 0.1");
        Assert.True(Open(WidgetName.DailyPanel));
        Assert.Equal(DateTime.Now.DayOfYear, PlayerPrefs.GetInt("oldDailyDayNumber"));
        Do("click dailyClick");
        Assert.False(Open(WidgetName.DailyPanel));
        Assert.False(Visible("dailyBtn"));
        // The value comes from the second line of output; TodayIsFirstEnterGame answers True once
        // and then False.
        Assert.Equal("True\n", Do("call dailyClick TodayIsFirstEnterGame").Split('\n', 2)[1]);
        Assert.Equal("False\n", Do("call dailyClick TodayIsFirstEnterGame").Split('\n', 2)[1]);
    }

    [Fact]
    public void RewardMoneyIsAddedAfterTheAnimation() {
        // The +500 shows at once but is added with the Buy sound only at 1 s: 2000 + 500 = 2500.
        Boot("click dailyClick", "click DailyPanel.reward", "wait 0.9");
        Assert.Equal("+500", Text("DailyPanel.showMoney"));
        Assert.Equal(2000, User.money);
        Assert.Contains("Sound: Buy", Do("wait 0.1"));
        Assert.Equal(2500, User.money);
    }

    [Fact]
    public void TheOfferButtonAndTheGarageTipOpenTheOffer() {
        Boot("click offerBtn");
        Assert.True(Visible("FirstPuechasePanel"));
        Do("click offerBtn");
        Assert.False(Open(WidgetName.FirstPuechasePanel));
        // The garage tip removes itself and opens the offer.
        Do("click garageTip");
        Assert.Null(Commands.Find("garageTip"));
        Assert.True(Open(WidgetName.FirstPuechasePanel));
    }

    [Fact]
    public void TheRemoveAdsButtonWorksOnlyWhileAdsShow() {
        Boot("click removeAd");
        Assert.True(Open(WidgetName.ShopPanle));
        Do("click removeAd");
        Assert.False(Open(WidgetName.ShopPanle));
        // Once interstitials are closed for good, removeAd is dimmed to half white and pushes
        // nothing, so the stack stays empty.
        ZallalinSDK.Instance().CloseAdMobeInterstitialAllTheTime();
        Do("click removeAd");
        Assert.Equal(Color.white * 0.5f, Get<Image>("removeAd").color);
        Assert.Equal(0, WidgetManager.Instance.nowStackSize);
    }

    [Fact]
    public void TheWidgetButtonPushesAndPopsItsWidget() {
        // widgetBtn toggles DailyPanel, pushing it over ShopPanle when it is not on top and
        // popping it when it is.
        Boot("click widgetBtn");
        Assert.True(WidgetManager.Instance.CheckTopWidget(WidgetName.DailyPanel));
        Do("click popBtn");
        Assert.True(WidgetManager.Instance.CheckTopWidget(WidgetName.ShopPanle));
        Do("click widgetBtn");
        Assert.True(WidgetManager.Instance.CheckTopWidget(WidgetName.DailyPanel));
        Do("click widgetBtn");
        Assert.True(WidgetManager.Instance.CheckTopWidget(WidgetName.ShopPanle));
        Assert.False(Visible("dailyBtn"));
        // Deactivating the shop by hand and then running ChechTweenOverButtonState leaves no
        // ShopPanle registered.
        Do("call ShopPanle SetActive False", "call widgetBtn ChechTweenOverButtonState");
        Assert.False(Open(WidgetName.ShopPanle));
    }
}
