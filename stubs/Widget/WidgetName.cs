// Stand-in for the widget stack's widget ids (eeGames.Widget).
namespace eeGames.Widget {
    public enum WidgetName {
        none,
        ShopPanle,
        SettingPanel,
        DailyPanel,
        FirstPuechasePanel
    }
}
