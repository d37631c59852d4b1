/*
 * Shows the player's money with the base counter's animation. DoUpdate reads the stored money once
 * and then every half second. It uses a real-time wait while TimeManager.scale is zero, so the
 * counter keeps updating while the game is paused. OnShop toggles the shop panel on the widget
 * stack and sets the visibility of its close tween for the current scene.
 */
using UnityEngine;
using System.Collections;
using eeGames.Widget;

public class Coins : NumberShowWithAnim
{
    public enum moneyType
    {
        money,
    }

    public moneyType _moneyType;

    public void OnShop()
    {
        if (WidgetManager.Instance.nowStackSize >= 1)
        {
            // If the shop is already on the stack, the click pops the stack; otherwise it pushes
            // the shop.
            if (WidgetManager.Instance.GetWidget(WidgetName.ShopPanle) != null)
            {
                WidgetManager.Instance.Pop(true);
                UITween.HideTween("dailyBtn");
            }
            else
            {
                WidgetManager.Instance.Push(WidgetName.ShopPanle, true, false, false, false);
                isShowClose();
                UITween.HideTween("dailyBtn");
            }
        }
        else
        {
            WidgetManager.Instance.Push(WidgetName.ShopPanle, true, false, false, false);
            isShowClose();
            UITween.HideTween("dailyBtn");
        }
    }

    public void isShowClose()
    {
        // The shop's close control is shown only in the "ingame" scene.
        if (Application.loadedLevelName == "ingame")
        {
            UITween.ShowTween("shopClose");
        }
        else
        {
            UITween.HideTween("shopClose");
        }
    }

    public override void OnEnable()
    {
        base.OnEnable();
    }

    public override void OnDisable()
    {
        base.OnDisable();
    }

    public override IEnumerator DoUpdate()
    {
        FreashCoins(Main.Sington().GetUserData().money);

        while (true)
        {
            // While TimeManager.scale is zero, a real-seconds wait keeps the refresh interval
            // going.
            if (TimeManager.scale == 0)
            {
                yield return StartCoroutine(CoroutineUtil.WaitForRealSeconds(0.5f));
            }
            else
            {
                yield return new WaitForSeconds(0.5f);
            }

            FreashCoins(Main.Sington().GetUserData().money);
        }
    }
}
