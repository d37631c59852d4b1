/*
 * Reward widget for the first purchase. PlayAnim starts uiAnimation; four seconds later it plays
 * and hides each GetRewardAnim, turns off two particle objects, hides the Congratulation tween and
 * grants the reward. After a further anims[0].animTime seconds, it pops itself if oldWidgetName is
 * none, or pushes back the widget recorded there. GetReward adds coinNumber to the user's money,
 * unlocks the first two cars and posts FreashPage.
 */
using System.Collections.Generic;
using eeGames.Widget;
using UnityEngine;
using GameDataEditor;

using UnityEngine.UI;
using DG.Tweening;

public class FirstPurchaseTipW : Widget
{
    //　做一些粒子　和一些动画
    public int coinNumber = 100000;
    public GetRewardAnim[] anims;
    public UiAnimation uiAnimation;
    public GameObject[] particl;
    public List<GDECarData> cars = new List<GDECarData>();
    protected override void Awake()
    {

    }

    void Start()
    {

    }

    [ContextMenu("PlayAnim")]
    public void PlayAnim()
    {
        uiAnimation.StartPlay();

        DOVirtual.DelayedCall(4, delegate
        {
            //　做一个动画
            for (int i = 0; i < anims.Length; i++)
            {
                anims[i].PlayAnim();
                anims[i].gameObject.SetActive(false);
            }
            // Only the first two particl entries are touched, so the array needs at least two.
            particl[0].SetActive(false);
            particl[1].SetActive(false);
            UITween.HideTween("Congratulation");

            //　动画做完将奖励添加到游戏
            GetReward();

            //  动画播放完之后　回到上一个界面
            if (WidgetManager.Instance.oldWidgetName == WidgetName.none)
            {
                // anims[0] sets the wait before leaving, so anims must hold at least one entry.
                DOVirtual.DelayedCall(anims[0].animTime, delegate
                {
                    WidgetManager.Instance.Pop(true);
                });
            }
            else
            {
                DOVirtual.DelayedCall(anims[0].animTime, delegate
                {
                    WidgetManager.Instance.Push(WidgetManager.Instance.oldWidgetName, true,false,false,false);
                });
            }
            
       });
    }

    public void GetReward()
    {
        // With the default coinNumber of 100000, a balance of 500 becomes 100500.
        Main.Sington().GetUserData().money += coinNumber;

        if (FindObjectOfType<Garage>() != null)
        {
            FindObjectOfType<Garage>().firstPurchaseReward();
        }
        else
        {
            var keys = Main.Sington().GetKeysBySchema("Car");
            for (int i = 0; i < keys.Count; i++)
            {
                GDECarData car;
                GDEDataManager.DataDictionary.TryGetCustom(keys[i], out car);
                cars.Add(car);
            }
            cars[0].isunlcok = true;
            cars[1].isunlcok = true;
        }

        NotificationCenter.DefaultCenter.PostNotification(this, "FreashPage");
    }

    void OnDestroy()
    {
        DestroyWidget();
    }
}
