/*
 * Top bar widget whose shop and setting buttons push their panels onto the widget stack. Awake
 * adds the listeners and OnDestroy removes them.
 */
using UnityEngine;
using eeGames.Widget;
using UnityEngine.UI;

public class TopBarW : Widget {
    public Button shopButton;
    public Button settingButton;
    // Use this for initialization
    protected override void Awake() {
        shopButton.onClick.AddListener(OnShopClick);
        settingButton.onClick.AddListener(OnSettingClick);
    }

    void OnDestroy() {
        shopButton.onClick.RemoveListener(OnShopClick);
        settingButton.onClick.RemoveListener(OnSettingClick);
        DestroyWidget();
    }

    public void OnShopClick() {
        WidgetManager.Instance.Push(WidgetName.ShopPanle, true, false, false, false);
    }

    public void OnSettingClick() {
         WidgetManager.Instance.Push(WidgetName.SettingPanel, true, false, false, false);
         // The panel is looked up after Push so that it exists. The as-cast gives null if the
         // widget is not a SettingPanelW.
         SettingPanelW settingPanel = WidgetManager.Instance.GetWidget(WidgetName.SettingPanel) as SettingPanelW;
        settingPanel.SetColor();
    }
}
