/*
 * Registers a builder for each scene name with Player, then loads Garage and runs a tenth of a
 * second. Each builder fills a fresh root through the shared helpers. Add makes a named child
 * carrying a component, and On wires a Button listener. Panel hides a widget and registers it with
 * that scene's WidgetManager, and Tween sets a UITween id with a shown or hidden scale. Fill gives
 * a component's empty UI fields child objects, so most wiring is ordered to run after the
 * references it needs exist and before Fill would create unwanted children.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using eeGames.Widget;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builds each scene as its scene file would hold it: objects under an inactive root, fields set and
/// events wired as the Inspector would, editor steps run once, then the root activated.
/// </summary>
public static class Scenes {
    public static void Start() {
        Player.scenes["Garage"] = () => Scene("Garage", Garage);
        // The Loading scene holds only a Loading component, whose Start loads the scene stored by
        // Loading.LoadScene.
        Player.scenes["Loading"] = () => Scene("Loading", root => root.AddComponent<Loading>());
        Player.scenes["ingame"] = () => Scene("ingame", Ingame);
        Player.scenes["Cover"] = () => Scene("Cover", root => { });
        Application.LoadLevel("Garage");
        // The first typed command meets Garage after a tenth of a second of frames.
        Player.Run(0.1f);
    }

    static void Scene(string name, Action<GameObject> build) {
        GameObject root = new GameObject(name);
        root.SetActive(false);
        build(root);
        // Only the root is switched on, so children deactivated during the build, such as panels,
        // stay inactive.
        root.SetActive(true);
    }

    static void Garage(GameObject root) {
        // Each scene gets its own WidgetManager, and Panel adds that scene's widgets to it.
        WidgetManager manager = root.AddComponent<WidgetManager>();
        Fill(Add<TopBarW>(root, "topBar"));
        Coins(root);
        // These start at scale zero under their tween ids and can be shown with UITween.ShowTween.
        Tween(Child(root, "dailyBtn"), "dailyBtn", false);
        Tween(Child(root, "setBtn"), "setBtn", false);

        ImageNumberFontData font = Add<ImageNumberFontData>(root, "fontData");
        font.numberSpriteArray = new List<Sprite>();
        // Digit sprites num0 to num9 at indexes 0 to 9.
        for (int d = 0; d < 10; d++) font.numberSpriteArray.Add(Sprite("num" + d));
        font.dotSpriteArray = new List<Sprite> { Sprite("dot") };
        font.dollarSpriteArray = new List<Sprite> { Sprite("dollar") };

        GameObject panel = Child(root, "levelselectedPanel");
        Tween(panel, "levelselectedPanel", true);
        LevelSelect levelSelect = panel.AddComponent<LevelSelect>();
        levelSelect.pageSelect = panel.AddComponent<SelectType1>();
        levelSelect.maker = Add<LevelListMaker>(panel, "levels");
        On(Child(panel, "back"), levelSelect.Back);
        // Ten icons under the maker. LevelListMaker.MakeList shows only the first count of its
        // children, so at most ten levels can be listed.
        for (int i = 1; i <= 10; i++) {
            LevelIcon icon = Add<LevelIcon>(levelSelect.maker.gameObject, "levelIcon" + i);
            // Names carry the icon's name, for example levelIcon3.levelNumberText, so Find can
            // tell the icons' parts apart.
            icon.levelNumberText = Add<ImageNumberFont>(icon.gameObject, icon.gameObject.name + ".levelNumberText");
            icon.levelNumberText.fontData = font;
            // Two digit children. SetText fills one child per sprite, so sprites past the second
            // are not shown.
            for (int d = 0; d < 2; d++) Add<Image>(icon.levelNumberText.gameObject, icon.gameObject.name + ".digit" + d);
            // levelNumberText is already set, so Fill leaves it alone and creates star and the
            // other empty UI fields.
            Fill(icon);
            icon.stars = new Image[3];
            // Three stars under the star child Fill made, each starting with lightStar, which Fill
            // set if it was empty.
            for (int s = 0; s < 3; s++) (icon.stars[s] = Add<Image>(icon.star.gameObject, icon.gameObject.name + ".star" + s)).sprite = icon.lightStar;
            On(icon.gameObject, icon.OnClick);
        }

        Garage garage = Add<Garage>(root, "garage");
        // Garage.Start loads one SceneData key per button by index, so the data needs at least
        // four such keys.
        garage.sceneButtons = new SceneButton[4];
        List<Sprite> backgrounds = new List<Sprite> { Sprite("bg1"), Sprite("bg2"), Sprite("bg3"), Sprite("bg4") };
        GameObject maps = Child(root, "maps");
        for (int i = 0; i < 4; i++) {
            SceneButton map = garage.sceneButtons[i] = Fill(Add<SceneButton>(maps, "map" + (i + 1)));
            map.levelSelect = levelSelect;
            map.sceneSps = backgrounds;
            // Only the third map has removeAd set.
            map.removeAd = i == 2;
            map.shakeUnlockUItween = new UITween[0];
            // watchADButton is a child Fill just created, so it exists to carry the reward
            // component.
            map.WatchADsReward = map.watchADButton.AddComponent<RewardWatchAdButton>();
            On(map.gameObject, map.OnClick);
            On(map.buyButton, map.OnBuy);
            On(map.buyButton2, map.OnBuyByRealMoney);
            On(map.watchADButton, map.WatchADsReward.OnClick);
        }
        // Map 4 shakes its lock hint instead of asking at once.
        garage.sceneButtons[3].shakeUnlockUItween = new[] { Tween(Child(garage.sceneButtons[3].gameObject, "map4.shake"), "shake", false).GetComponent<UITween>() };

        // The lambda picks the method on the new component, and Add wires it to a Button on that
        // child.
        Add<SettingClick>(root, "settingBtn", c => c.settingClick);
        Add<DailyClick>(root, "dailyClick", c => c.dailyClick);
        Add<FirstPurchaseClick>(root, "offerBtn", c => c.FirstPurchase_Click);
        Add<RemoveAdButton>(root, "removeAd").gameObject.AddComponent<Image>();
        Add<NewPopButton>(root, "popBtn");
        WidgetButton widgetButton = Add<WidgetButton>(root, "widgetBtn");
        widgetButton.gameObject.AddComponent<Button>();
        widgetButton.Reset();
        widgetButton.widgetData = new WidgetButton.WidgetPushData();
        GarageTip tip = Add<GarageTip>(root, "garageTip");
        tip.targetButton = tip.gameObject.AddComponent<Button>();

        FrameImageAnimation frames = Add<FrameImageAnimation>(root, "frameAnim");
        frames.framesParent = frames.transform;
        frames.frameInterval = 0.5f;
        for (int i = 0; i < 3; i++) Add<Image>(frames.gameObject, "frame" + i).sprite = Sprite("frame" + i);
        // Runs once all three frame children exist under framesParent.
        frames.GetFrames();

        Shop(root, manager);
        // Fill still works on the inactive settings panel and gives its UI fields children.
        SettingPanelW setting = Fill(Panel<SettingPanelW>(root, manager, WidgetName.SettingPanel));
        SettingSound sound = Fill(setting.gameObject.AddComponent<SettingSound>());
        // music and sound are controls Fill just created, and their value changes call OnMusic and
        // OnSound.
        sound.music.onValueChanged.AddListener(sound.OnMusic);
        sound.sound.onValueChanged.AddListener(sound.OnSound);
        Widget daily = Panel<Widget>(root, manager, WidgetName.DailyPanel);
        RewardMoneyScript reward = Fill(daily.gameObject.AddComponent<RewardMoneyScript>());
        reward.showMoney.gameObject.AddComponent<GetRewardAnim>();
        // This button calls RewardMoney with 500.
        On(Child(daily.gameObject, "DailyPanel.reward"), () => reward.RewardMoney(500));
        Offer(root, manager);

        // messTarget is skipped, so it stays null instead of getting a child.
        WatchAdToUnlockItem dialog = Fill(Add<WatchAdToUnlockItem>(root, "WatchAdToUnlockItem"), "messTarget");
        Tween(dialog.gameObject, "WatchAdToUnlockItem", false);
        On(Child(dialog.gameObject, "WatchAdToUnlockItem.buy"), dialog.OnBuy);
        On(Child(dialog.gameObject, "WatchAdToUnlockItem.watch"), dialog.OnWatchAd);
        // The cover starts at scale zero, and ChangeScene.StartChange scales it to one and back.
        Fill(Add<ChangeScene>(root, "changeCover")).transform.localScale = Vector3.zero;
        Info(root);
    }

    static void Offer(GameObject root, WidgetManager manager) {
        FirstPurchaseTipW offer = Panel<FirstPurchaseTipW>(root, manager, WidgetName.FirstPuechasePanel);
        // uiAnimation is the rewardTip child, which is deactivated below until
        // UiAnimation.StartPlay activates it and shows its tweens.
        GameObject rewardTip = (offer.uiAnimation = Add<UiAnimation>(offer.gameObject, "rewardTip")).gameObject;
        Tween(Child(rewardTip, "Congratulation"), "Congratulation", false);
        offer.anims = new[] { Add<GetRewardAnim>(rewardTip, "rewardAnim1"), Add<GetRewardAnim>(rewardTip, "rewardAnim2") };
        offer.particl = new[] { Child(rewardTip, "particle1"), Child(rewardTip, "particle2") };
        rewardTip.SetActive(false);
        FirstPurchaseFill fill = Add<FirstPurchaseFill>(offer.gameObject, "fill");
        // For items 1 to 3, isCar is true, false, true, num is 1, 2, 2, and removeAds is true,
        // true, false. Prices are 1.99, 2.99 and 3.99, with headers Car 2, Map 3 and Car 3.
        for (int i = 1; i <= 3; i++) {
            FirstPurchaseItem item = Fill(Add<FirstPurchaseItem>(fill.gameObject, "item" + i));
            item.gameObject.AddComponent<Button>();
            item.isCar = i != 2;
            item.num = i == 1 ? 1 : 2;
            item.removeAds = i != 3;
            // Each item's purchase plays the offer's reward animation.
            item.purchaseReward.AddListener(offer.PlayAnim);
            fill.cashButtonsIcons.Add(Sprite("offer" + i));
            fill.itemsPurchaseKey.Add("offer" + i);
            fill.itemsPurchasePrice.Add(i + 0.99f);
            fill.headerInfo.Add(item.isCar ? "Car " + (item.num + 1) : "Map " + (item.num + 1));
        }
        // Runs only after each list has all three entries.
        fill.GetCashButtons();
        fill.FillInfos();
    }

    /// <summary>
    /// Builds the in-game scene: the HUD controller with its rule, car, speed readout, control
    /// schemes and pause, win and fail screens, then the shared coins, shop and info dialog.
    /// </summary>
    static void Ingame(GameObject root) {
        WidgetManager manager = root.AddComponent<WidgetManager>();
        CarParkUICtrl ui = Add<CarParkUICtrl>(root, "HUD");
        ui.gameRule = Add<CarParkGameRule>(root, "gameRule");
        ui.gameRule.userCar = Add<UserCar>(root, "car");
        ui.speedInfo = Fill(Add<SpeedInfo>(ui.gameObject, "speed"));
        ui.ctrls = Add<CtrlChoose>(ui.gameObject, "controls");
        ui.controlButtonsRoot = (RectTransform)ui.ctrls.transform;
        // Two scheme roots, so only control types 0 and 1 index into them.
        ui.ctrls.yess = new[] { Child(ui.ctrls.gameObject, "ctrl0"), Child(ui.ctrls.gameObject, "ctrl1") };
        On(Child(ui.gameObject, "pauseBtn"), ui.OpenPause);
        // pause is shown by its tween and gets a resume child that calls ClosePause.
        On(Child(ui.pause = Tween(Child(ui.gameObject, "pause"), "Pause", true), "resume"), ui.ClosePause);
        ui.win = Tween(Child(ui.gameObject, "win"), "win", true);
        foreach (string text in new[] { "starBonue", "timeBonus", "totalBonus", "starInfo", "timeInfo" }) {
            // Each name has to match a public field of CarParkUICtrl exactly, or GetField gives
            // null and SetValue throws.
            typeof(CarParkUICtrl).GetField(text).SetValue(ui, Add<Text>(ui.win, text));
        }
        ui.fail = Tween(Child(ui.gameObject, "fail"), "Fail", true);
        // These three are hidden by deactivation while their scale stays one.
        ui.pause.SetActive(false);
        ui.win.SetActive(false);
        ui.fail.SetActive(false);
        // Runs last, so only fields still empty get children, infoText and skipButton among them.
        Fill(ui);
        Tween(ui.infoText.gameObject, "ShowInfo", false);
        WatchADsToSkipLevel skip = ui.skipButton.gameObject.AddComponent<WatchADsToSkipLevel>();
        // The skip button carries WatchADsToSkipLevel, and its skipAd child's RewardWatchAdButton
        // is wired to that child's own Button.
        skip.watchADToSkipLevel = Add<RewardWatchAdButton>(ui.skipButton.gameObject, "skipAd", c => c.OnClick);
        Coins(root);
        Shop(root, manager);
        Info(root);
    }

    static void Coins(GameObject root) {
        // The coins display gets its UI fields filled and a Button that calls OnShop, and its
        // CoinAdder child starts shown.
        Coins coins = Fill(Add<Coins>(root, "coins", c => c.OnShop));
        Tween(Child(coins.gameObject, "CoinAdder"), "CoinAdder", true);
    }

    static void Shop(GameObject root, WidgetManager manager) {
        // The shop is a hidden widget whose OnShow and OnHide events call its own handlers.
        ShopW shop = Panel<ShopW>(root, manager, WidgetName.ShopPanle);
        shop.OnShow.AddListener(shop.OnShopShow);
        shop.OnHide.AddListener(shop.OnShopHide);
        On(Tween(Child(shop.gameObject, "shopClose"), "shopClose", true), shop.onCloseShop);
    }

    static void Info(GameObject root) {
        // The dialog starts at scale zero, and InfoWindowsCtrl.AddInfo finds it and scales it to
        // one.
        InfoWindowsCtrl info = Fill(Add<InfoWindowsCtrl>(root, "infoWindow"));
        info.transform.localScale = Vector3.zero;
        On(Child(info.gameObject, "infoWindow.yesButton"), info.OnYes);
        On(info.noButton, info.OnNo);
    }

    /// <summary>
    /// The widget is named after its id, for example ShopPanle, so commands can find it by that
    /// name.
    /// </summary>
    static T Panel<T>(GameObject root, WidgetManager manager, WidgetName id) where T : Widget {
        T widget = Add<T>(root, id.ToString());
        widget.Id = id;
        widget.gameObject.SetActive(false);
        manager.widgets.Add(widget);
        return widget;
    }

    /// <summary>
    /// Names are never checked for uniqueness, so Find returns the first of a name in hierarchy
    /// order.
    /// </summary>
    static GameObject Child(GameObject parent, string name) {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child;
    }

    /// <summary>
    /// When click is given it chooses a method on the new component, for example c =&gt; c.OnShop,
    /// and On wires that method.
    /// </summary>
    static T Add<T>(GameObject parent, string name, Func<T, UnityAction> click = null) where T : Component {
        T component = Child(parent, name).AddComponent<T>();
        if (click != null) On(component.gameObject, click(component));
        return component;
    }

    /// <summary>
    /// A Button already on the object is reused, so repeated calls add listeners to the same
    /// button.
    /// </summary>
    static void On(GameObject target, UnityAction action) {
        (target.GetComponent<Button>() ?? target.AddComponent<Button>()).onClick.AddListener(action);
    }

    /// <summary>
    /// Returns the object, so calls can chain, as in On(Tween(...), ...).
    /// </summary>
    static GameObject Tween(GameObject target, string id, bool shown) {
        target.AddComponent<UITween>().id = id;
        target.transform.localScale = shown ? Vector3.one : Vector3.zero;
        return target;
    }

    /// <summary>
    /// A bare sprite carrying only a name, which Show and Print display.
    /// </summary>
    static Sprite Sprite(string name) {
        return new Sprite { name = name };
    }

    /// <summary>
    /// Gives each unset UI field (but those named in skip) a child named after the owner and the field.
    /// </summary>
    static T Fill<T>(T owner, params string[] skip) where T : Component {
        // Only public fields are seen, inherited ones included. A Sprite field gets a sprite named
        // after the field, and GameObject, any Transform type, Text, Image, Button and Toggle
        // fields get a child named like topBar.title. Fields of other types are left alone.
        foreach (FieldInfo field in owner.GetType().GetFields()) {
            Type type = field.FieldType;
            if (field.GetValue(owner) != null || Array.IndexOf(skip, field.Name) >= 0) continue;
            if (type == typeof(Sprite)) {
                field.SetValue(owner, Sprite(field.Name));
            } else if (type == typeof(GameObject) || typeof(Transform).IsAssignableFrom(type) || type == typeof(Text) || type == typeof(Image) || type == typeof(Button) || type == typeof(Toggle)) {
                GameObject child = Child(owner.gameObject, owner.gameObject.name + "." + field.Name);
                field.SetValue(owner, type == typeof(GameObject) ? child : typeof(Transform).IsAssignableFrom(type) ? child.transform : child.AddComponent(type));
            }
        }
        return owner;
    }
}
