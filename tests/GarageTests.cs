/*
 * Garage-screen tests boot the game through the static Game helpers and drive it with text
 * commands such as click, wait, call and pref. They then read widgets, user data and the loaded
 * level name. Boot returns the logged output and later steps go through Do, so money, unlocked
 * scenes and the current scene carry from step to step within one test. The assertions rely on a
 * starting state of scene1 as the current map and 2000 coins, with map2 priced at 1000 coins and
 * only levels 1 to 3 of the first map unlocked.
 */
using System;
using eeGames.Widget;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class GarageTests {
    [Fact]
    public void MapButtonsShowTheirMapsAndTheCurrentOne() {
        Boot("wait 0.3");
        // The map2 entry is read field by field; its needCoin of 1000 is the price the coin tests
        // later subtract from 2000.
        Assert.Equal(new[] { "MAP 2", "1000", "0.99", "Icon/map2" }, new[] { Text("map2.sceneName"), Text("map2.needCoin"), Text("map2.needMoney"), Get<Image>("map2.view").sprite.name });
        Assert.Equal(Color.white, Get<Image>("map1.view").color);
        // A map not yet unlocked is tinted half grey, while map1, the current one, stays white.
        Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 1), Get<Image>("map2.view").color);
        // Locked maps differ in the buttons they show: map2 shows its money button, map4 only its
        // ad button and map3 no ad button, while map1 shows no money button.
        Assert.False(Visible("map1.buyButton2") || Visible("map2.buyButton") || Visible("map4.buyButton2") || Visible("map3.watchADButton"));
        Assert.True(Visible("map2.buyButton2") && Visible("map4.watchADButton"));
        Assert.True(Visible("map1.outLine"));
        Assert.False(Visible("map2.outLine"));
        // The current map's background is scaled to 1.1 and raised to y = 5, and other maps sit at
        // y = -5.
        Assert.Equal(new Vector3(1.1f, 1.1f, 1.1f), Get<Transform>("map1.mainbg").localScale);
        Assert.Equal(5, Get<Transform>("map1.mainbg").localPosition.y);
        Assert.Equal(-5, Get<Transform>("map2.mainbg").localPosition.y);
    }

    [Fact]
    public void ClickingAMapSelectsItOrOffersTheUnlock() {
        // Unlocking map2 makes it current, so clicking map1 afterwards switches back between two
        // owned maps.
        Boot("click map2", "click infoWindow.yesButton", "click map1", "wait 0.3");
        Assert.Equal("scene1", User.nowScene);
        Assert.True(Visible("map1.outLine") && !Visible("map2.outLine"));
        // A locked map opens the unlock question instead of changing the current scene.
        Do("click map3");
        Assert.Equal("Do you wanna unlock this MAP?", Text("infoWindow.info"));
        // Clicking map4 only plays its shake and leaves the dialog closed.
        Do("click infoWindow.noButton", "click map4");
        Assert.True(Visible("map4.shake"));
        Assert.False(Visible("infoWindow"));
    }

    [Fact]
    public void CoinsUnlockAMap() {
        string said = Boot("click map2", "click infoWindow.yesButton");
        Assert.Contains("Sound: Buy", said);
        // 2000 starting coins minus map2's price of 1000 leaves 1000.
        Assert.Equal(1000, User.money);
        Assert.True(Unlocked("scene2"));
        Assert.Equal("scene2", User.nowScene);
    }

    [Fact]
    public void CoinsEqualToThePriceLeaveNoneAndTooFewGoToTheShop() {
        Boot();
        // Money equal to the price is the boundary: 1000 - 1000 = 0 still counts as enough.
        User.money = 1000;
        Do("click map2", "click infoWindow.yesButton");
        Assert.Equal(0, User.money);
        Assert.True(Unlocked("scene2"));
        // With 0 coins map3 is refused, and the dialog's yes button now leads to the shop.
        Do("click map3", "click infoWindow.yesButton");
        Assert.Equal("Not enough cash!\nDo you wanna buy some?", Text("infoWindow.info"));
        Assert.False(Unlocked("scene3"));
        Do("click infoWindow.yesButton");
        Assert.Equal("Shop", Text("changeCover.title"));
        Assert.True(Visible("changeCover") && Visible("ShopPanle"));
        Do("wait 2");
        Assert.False(Visible("changeCover"));
        // Going through the not-enough path again while the shop is already open ends with no
        // ShopPanle widget registered.
        Do("click map3", "click infoWindow.yesButton", "click infoWindow.yesButton");
        Assert.Null(WidgetManager.Instance.GetWidget(WidgetName.ShopPanle));
    }

    [Fact]
    public void NoLeavesTheMapLocked() {
        Boot("click map3", "click infoWindow.noButton");
        // Answering no charges nothing, so the 2000 start and scene1 stay.
        Assert.Equal(2000, User.money);
        Assert.False(Unlocked("scene3"));
        Assert.Equal("scene1", User.nowScene);
        Assert.False(Visible("infoWindow"));
    }

    [Fact]
    public void RealMoneyIsUnpaidUnlessATestMakesBillingPay() {
        // Without paysInTest the billing call is logged as unpaid and nothing unlocks.
        Assert.Contains("BillItem unlock_map3: unpaid", Boot("click map3.buyButton2"));
        Assert.False(Unlocked("scene3"));
        // Once paysInTest is set, real-money buttons complete at once.
        ZallalinSDK.Instance().paysInTest = true;
        Do("click map2.buyButton2");
        Assert.True(Unlocked("scene2"));
        Assert.True(ZallalinSDK.Instance().isAdmobInterstitialOpen);
        Do("click map3.buyButton2");
        Assert.Equal("scene3", User.nowScene);
        Assert.False(ZallalinSDK.Instance().isAdmobInterstitialOpen);
    }

    [Fact]
    public void AnAdUnlocksAMapWhenOneIsReady() {
        Boot("click map2.watchADButton");
        Assert.True(Unlocked("scene2"));
        Assert.Equal("scene2", User.nowScene);
        // NO_REWARD_AD makes rewarded ads unavailable, so the ad path shows the no-ads message and
        // scene4 stays locked.
        Environment.SetEnvironmentVariable("NO_REWARD_AD", "1");
        Do("click map4.watchADButton");
        Assert.Equal(WatchAdToUnlockItem.noAdsAvailable, Text("infoWindow.info"));
        Assert.False(Unlocked("scene4"));
    }

    [Fact]
    public void TheLevelListShowsTheCurrentMapsLevels() {
        Boot();
        LevelIcon first = Get<LevelIcon>("levelIcon1"), fourth = Get<LevelIcon>("levelIcon4");
        // Level numbers are drawn as sprite digits: "1" uses only digit0 with num1, and the second
        // digit slot stays hidden.
        Assert.Equal("1", first.number.text);
        Assert.Equal("num1", Get<Image>("levelIcon1.digit0").sprite.name);
        Assert.False(Visible("levelIcon1.digit1"));
        Assert.True(Visible("levelIcon2.star1") && !Visible("levelIcon2.star2"));
        Assert.True(fourth.lockimage.enabled && !fourth.levelText.enabled && !Visible("levelIcon4.star"));
        Do("click map2", "click infoWindow.yesButton");
        // The second map's list starts at 11, so icon1 now fills digit1 as well.
        Assert.Equal("11", first.number.text);
        Assert.Equal("num1", Get<Image>("levelIcon1.digit1").sprite.name);
        Assert.False(first.lockimage.enabled);
        Assert.True(Get<LevelIcon>("levelIcon2").islock);
        Do("call levelselectedPanel Hide");
        Assert.False(Visible("levelIcon1"));
        Do("call levelselectedPanel Show");
        Assert.True(Visible("levelIcon1"));
        // Back passes through the Loading scene, which hands over to Garage after 0.1 s.
        Do("click back");
        Assert.Equal("Loading", Application.loadedLevelName);
        Do("wait 0.1");
        Assert.Equal("Garage", Application.loadedLevelName);
    }

    [Fact]
    public void AnUnlockedLevelStartsAndALockedOneOnlyClicks() {
        // levelIcon5 is locked: the click sound plays but the level stays at 1 and no scene loads.
        string said = Boot("click levelIcon5");
        Assert.Contains("Sound: Menu_Click01", said);
        Assert.Equal("Garage", Application.loadedLevelName);
        Assert.Equal(1, User.nowlevel);
        // levelIcon3 is unlocked, so it sets the level to 3 and loads ingame through Loading.
        Do("click levelIcon3");
        Assert.Equal(3, User.nowlevel);
        Assert.Equal("Loading", Application.loadedLevelName);
        Do("wait 0.1");
        Assert.Equal("ingame", Application.loadedLevelName);
    }
}
