/*
 * A button that opens or closes the shop panel through the widget stack and hides the daily button
 * by tween each time. Its image is drawn at half color and alpha while the SDK's
 * isAdmobInterstitialOpen flag is false, and a pointer-up only acts while that flag is true.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using eeGames.Widget;

public class RemoveAdButton : MonoBehaviour, IPointerUpHandler {

    void Update() {
        if (!ZallalinSDK.Instance().isAdmobInterstitialOpen)
        {
            GetComponent<UnityEngine.UI.Image>().color = Color.white* 0.5f;
        }
        else
        {
            GetComponent<UnityEngine.UI.Image>().color = Color.white;
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (ZallalinSDK.Instance().isAdmobInterstitialOpen)
        onShop();
    }

 

    public void onShop()
    {
        // With the shop widget present, pops the top of the stack to close it; otherwise pushes
        // the shop.
        if (WidgetManager.Instance.nowStackSize >= 1)
        {
            if (WidgetManager.Instance.GetWidget(WidgetName.ShopPanle) != null)
            {
                WidgetManager.Instance.Pop(true);
                UITween.HideTween("dailyBtn");
            }
            else
            {
                WidgetManager.Instance.Push(WidgetName.ShopPanle, true, false, false);
                isShowClose();
                UITween.HideTween("dailyBtn");
            }
        }
        else
        {
            WidgetManager.Instance.Push(WidgetName.ShopPanle, true, false, false);
            isShowClose();
            UITween.HideTween("dailyBtn");
        }
    }

    public void isShowClose() {
        // The shop close button shows only in the "ingame" scene.
        if (Application.loadedLevelName == "ingame") {
            UITween.ShowTween("shopClose");
        }
        else {
            UITween.HideTween("shopClose");
        }
    }
}
