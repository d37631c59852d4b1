/*
 * Shop widget that hides the CoinAdder tween while it is shown and brings the tween back when it
 * hides.
 */
using UnityEngine;
using eeGames.Widget;
using UnityEngine.UI;

public class ShopW : Widget {

    // Use this for initialization
    protected override void Awake() {
    }

    public void OnShopShow() {
        UITween.HideTween("CoinAdder");
    }
    public void OnShopHide() {
        UITween.ShowTween("CoinAdder");
    }

    void OnDestroy() {
        DestroyWidget();
    }


    /// <summary>
    /// Works as a toggle: it pops the top widget when the stack is non-empty and a shop widget
    /// exists. Otherwise it pushes a new shop panel.
    /// </summary>
    public void onCloseShop() {
        if (WidgetManager.Instance.nowStackSize >= 1) {
            if (WidgetManager.Instance.GetWidget(WidgetName.ShopPanle) != null) {
                WidgetManager.Instance.Pop(true);
                UITween.HideTween("dailyBtn");
            } else {
                WidgetManager.Instance.Push(WidgetName.ShopPanle, true, false, false, false);
            }
        } else {
            WidgetManager.Instance.Push(WidgetName.ShopPanle, true, false, false, false);
        }
    }
}
