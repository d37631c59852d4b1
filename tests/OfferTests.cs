/*
 * These tests cover the first-purchase offer panel, its timed reward, the watch-ad-or-buy dialog
 * and two sprite helpers, a frame animation and an image digit font. Unlock state of cars and
 * scenes is read from the game data through Main.Sington().GetGameDate(). Purchases go through
 * billing, which logs unpaid until paysInTest is set, and the steps of the reward are reached with
 * wait commands.
 */
using System;
using System.Linq;
using eeGames.Widget;
using GameDataEditor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class OfferTests {
    /// <summary>
    /// Takes the index-th key of the Car schema and reads that car's unlock flag from the game
    /// data.
    /// </summary>
    static bool CarUnlocked(int index) {
        GDECarData car;
        Main.Sington().GetGameDate().TryGetCustom(Main.Sington().GetKeysBySchema("Car")[index], out car);
        return car.isunlcok;
    }

    [Fact]
    public void OfferItemsAreFilledAndBilledUnpaid() {
        string said = Boot("click offerBtn", "click item2");
        FirstPurchaseItem second = Get<FirstPurchaseItem>("item2");
        // item2 is filled from purchase id offer2: price $2.99, the text Map 3 and a sprite of the
        // same name.
        Assert.Equal(new[] { "offer2", "$2.99", "Map 3", "offer2" }, new[] { second.purchaseId, second.priceText.text, second.addText.text, second.icon.sprite.name });
        // An unpaid bill still leaves the interstitial flag on and shows no reward tip.
        Assert.Contains("BillItem offer2: unpaid", said);
        Assert.True(ZallalinSDK.Instance().isAdmobInterstitialOpen);
        Assert.False(Visible("rewardTip"));
    }

    [Fact]
    public void APaidOfferRewardsAndGreysWhatIsOwned() {
        Boot("click offerBtn");
        ZallalinSDK.Instance().paysInTest = true;
        // A paid item3 shows Congratulation at once.
        Do("click item3");
        Assert.True(ZallalinSDK.Instance().isAdmobInterstitialOpen);
        Assert.True(Visible("Congratulation"));
        // After item1 is paid and 5 s pass, reopening the offer shows the interstitial flag
        // cleared and car 1 unlocked.
        Do("click item1", "wait 5", "click offerBtn");
        Assert.False(ZallalinSDK.Instance().isAdmobInterstitialOpen);
        Assert.True(CarUnlocked(1));
        // An owned item is greyed by buttonMask, with its button disabled and its buy button
        // hidden.
        Assert.True(Visible("item1.buttonMask"));
        Assert.False(Get<Button>("item1").enabled || Visible("item1.buyButton"));
        Assert.False(Visible("item2.buttonMask"));
        // Unlocking scene3 in the data and posting RefreshCarStateInPurchase greys item2, whose
        // content is Map 3.
        Main.Sington().GetGameDate().TryGetCustom("scene3", out GDESceneDataData map);
        map.isunlcok = true;
        NotificationCenter.DefaultCenter.PostNotification(null, "RefreshCarStateInPurchase");
        Assert.True(Visible("item2.buttonMask"));
    }

    [Fact]
    public void TheOfferRewardPaysThenGoesBack() {
        // The reward pays at 4.0 s: still 2000 at 3.9 s, then 2000 + 100000 = 102000 a tenth of a
        // second later.
        Boot("click offerBtn", "call FirstPuechasePanel PlayAnim", "wait 3.9");
        Assert.True(Visible("Congratulation"));
        Assert.Equal(2000, User.money);
        Do("wait 0.1");
        Assert.Equal(102000, User.money);
        // The reward unlocks cars 0 and 1 but not car 2, and hides the effects.
        Assert.True(CarUnlocked(0) && CarUnlocked(1) && !CarUnlocked(2));
        Assert.False(Visible("Congratulation") || Visible("particle1") || Visible("particle2") || Visible("rewardAnim1"));
        // The panel stays one more second, then closes and leaves the widget stack empty.
        Assert.True(Open());
        Do("wait 1");
        Assert.False(Open());
        Assert.Equal(0, WidgetManager.Instance.nowStackSize);
    }

    static bool Open() {
        return WidgetManager.Instance.GetWidget(WidgetName.FirstPuechasePanel) != null;
    }

    [Fact]
    public void TheOfferRewardReturnsToTheWidgetBeforeIt() {
        // Opened over the shop, the offer hands back to ShopPanle after its reward.
        Boot("click topBar.shopButton", "click offerBtn", "call FirstPuechasePanel PlayAnim", "wait 5");
        Assert.True(WidgetManager.Instance.CheckTopWidget(WidgetName.ShopPanle));
    }

    [Fact]
    public void WithoutAGarageTheRewardUnlocksCarsInTheData() {
        Boot("click offerBtn");
        // With the garage object destroyed, the reward still unlocks cars in the data, and two
        // calls pay twice: 2000 + 2 × 100000 = 202000.
        UnityEngine.Object.Destroy(Commands.Find("garage"));
        Do("call FirstPuechasePanel GetReward", "call FirstPuechasePanel GetReward");
        Assert.Equal(202000, User.money);
        Assert.True(CarUnlocked(0) && CarUnlocked(1));
    }

    [Fact]
    public void TheWatchAdOrBuyDialogSendsItsFunctions() {
        // AddInfo gets the map key, the prompt, the price, then the function name OnBuy and its
        // argument BuyYes; buy closes the dialog and leads to the map's unlock question.
        Boot("call WatchAdToUnlockItem AddInfo map3 \"Unlock MAP 3?\" \"$1.99\" OnBuy BuyYes");
        Assert.True(Visible("WatchAdToUnlockItem"));
        Assert.Equal("Unlock MAP 3?", Text("WatchAdToUnlockItem.info"));
        Assert.Equal("$1.99", Text("WatchAdToUnlockItem.itembuyText"));
        // The havead sprite shows while a rewarded ad is available.
        Assert.Equal("havead", Get<Image>("WatchAdToUnlockItem.buttonimage").sprite.name);
        Do("click WatchAdToUnlockItem.buy");
        Assert.False(Visible("WatchAdToUnlockItem"));
        Assert.Equal("Do you wanna unlock this MAP?", Text("infoWindow.info"));
        // With an empty argument a watch click leaves the dialog open, and with BuyYes it unlocks
        // map2 and closes the dialog.
        Do("call WatchAdToUnlockItem AddInfo map2 \"Unlock MAP 2?\" \"\" OnBuy \"\"", "click WatchAdToUnlockItem.watch");
        Assert.True(Visible("WatchAdToUnlockItem"));
        Do("call WatchAdToUnlockItem AddInfo map2 \"Unlock MAP 2?\" \"\" OnBuy BuyYes", "click WatchAdToUnlockItem.watch");
        Assert.True(Unlocked("scene2"));
        Assert.False(Visible("WatchAdToUnlockItem"));
        // Without rewarded ads, watch shows the no-ads message and switches the sprite to noad.
        Environment.SetEnvironmentVariable("NO_REWARD_AD", "1");
        Do("call WatchAdToUnlockItem AddInfo map3 \"Unlock MAP 3?\" \"\" OnBuy BuyYes", "click WatchAdToUnlockItem.watch");
        Assert.Equal(WatchAdToUnlockItem.noAdsAvailable, Text("infoWindow.info"));
        Assert.Equal("noad", Get<Image>("WatchAdToUnlockItem.buttonimage").sprite.name);
    }

    [Fact]
    public void FramesShowInTurn() {
        Boot();
        Transform[] frames = { Get<Transform>("frame0"), Get<Transform>("frame1"), Get<Transform>("frame2") };
        // One frame shows at a time: frame1 at 0.5 s, and by 1.7 s the cycle is back at frame0.
        Assert.Equal(new[] { 1f, 0, 0 }, frames.Select(f => f.localScale.x));
        Do("wait 0.5");
        Assert.Equal(new[] { 0, 1f, 0 }, frames.Select(f => f.localScale.x));
        Do("wait 1.2");
        Assert.Equal(new[] { 1f, 0, 0 }, frames.Select(f => f.localScale.x));
        // At time scale 0 the frames freeze until ignoreTimeScale is set, and then they advance on
        // real time.
        TimeManager.scale = 0;
        Do("wait 1");
        Assert.Equal(1f, frames[0].localScale.x);
        Do("set frameAnim ignoreTimeScale true", "wait 0.5");
        Assert.Equal(1f, frames[1].localScale.x);
        // An animation with no frames disables itself.
        FrameImageAnimation empty = new GameObject("empty").AddComponent<FrameImageAnimation>();
        Do("wait 0.1");
        Assert.False(empty.enabled);
    }

    [Fact]
    public void SpriteDigitsFollowTheFontStrings() {
        Boot();
        // Characters map to sprites, $ to dollar, digits to numN and . to dot, and a character
        // with no sprite, such as a, is skipped.
        Assert.Equal("dollar num1 dot num5\n", Do("call fontData GetSourceSprite \"$1.5\"").Split('\n', 2)[1]);
        Assert.Equal("num1 num2\n", Do("call fontData GetSourceSprite 1a2").Split('\n', 2)[1]);
        ImageNumberFontData font = Get<ImageNumberFontData>("fontData");
        // Indexes outside 0 to 9 give null.
        Assert.Null(font.GetSourceSprite(font.numberSpriteArray, 10));
        Assert.Null(font.GetSourceSprite(font.numberSpriteArray, -1));
        // SortNumberSprite puts the reversed array back in name order, num0 first.
        font.numberSpriteArray.Reverse();
        font.SortNumberSprite();
        Assert.Equal("num0 num1", string.Join(" ", font.numberSpriteArray.Take(2).Select(s => s.name)));
    }
}
