/*
 * Runs the in-game HUD for a parking level. Each frame it shows the rule object's remaining or
 * elapsed time as mm:ss and passes the user car's speed to the speed display. The pause, win and
 * fail panels are opened and closed through named UITween tweens. ClosePause tags its delayed
 * deactivation "ClosePause" so that OpenPause can cancel it. The saved "CtrlType" index picks
 * which single entry of ctrls.yess stays active, both at start and when the pause menu closes.
 */
using DG.Tweening;
using eeGames.Widget;
using UnityEngine;
using UnityEngine.UI;

public class CarParkUICtrl : MonoBehaviour {
    public CarParkGameRule gameRule;
    public SpeedInfo speedInfo;
    public Text gameTimeText;
    public float showMenuDuration = 1f;
    public float hideMenuDuration = 1f;
    public Text goodText;
    public Text infoText;
    public GameObject pause;
    public GameObject win;
    public GameObject fail;
    public Text starBonue;
    public Text timeBonus;
    public Text totalBonus;
    public Text starInfo;
    public Text timeInfo;

    public GameObject blackmask;
    public bool isShowFail;

    public Button skipButton;
    public RectTransform controlButtonsRoot;
    public bool inShowingmenu;

    public CtrlChoose ctrls;

    private void Start() {
        // Removes the black mask half a second after the scene starts.
        Destroy(blackmask, 0.5f);

        for (int i = 0; i < ctrls.yess.Length; i++) {
            ctrls.yess[i].SetActive(false);
        }

        // The saved index, which defaults to 0, must be below ctrls.yess.Length; only that one
        // control scheme stays active.
        ctrls.yess[PlayerPrefs.GetInt("CtrlType", 0)].SetActive(true);
    }

    public void OpenPause() {
        pause.SetActive(true);
        UITween.ShowTween("Pause");

        DOVirtual.DelayedCall(showMenuDuration, () => {
            inShowingmenu = false;
        });

        // Cancels a pending ClosePause deactivation, so reopening the menu within a second of
        // closing it does not switch the panel off.
        DOTween.Kill("ClosePause");
    }

    public void ClosePause() {

        UITween.HideTween("Pause");

        // The one-second delay lets the hide tween play before the panel is disabled.
        DOVirtual.DelayedCall(1f, () => {
            pause.SetActive(false);
        }).SetId("ClosePause");

        for (int i = 0; i < ctrls.yess.Length; i++)
        {
            ctrls.yess[i].SetActive(false);
        }

        // Applies the saved scheme again, so a CtrlType saved while the game was paused shows on
        // resume.
        ctrls.yess[PlayerPrefs.GetInt("CtrlType", 0)].SetActive(true);
    }

    public Text failText;

    public void OpenFail()
    {
        // Only the first call shows the panel; later calls do nothing while isShowFail stays true.
        if (!isShowFail)
        {
            fail.SetActive(true);
            UITween.ShowTween("Fail");
            isShowFail = true;
        }

    }


    public void OpenWin() {
        win.SetActive(true);
        UITween.ShowTween("win");
    }

    public void SetWinInfo(int starB,int timeB,string starsinfoB,string timeinfoB) {
        starBonue.text = "" + starB;
        timeBonus.text = "" + timeB;
        // The total is the plain sum, so a star bonus of 3 and a time bonus of 120 display 123.
        totalBonus.text = "" + (starB + timeB);
        starInfo.text = starsinfoB;
        timeInfo.text = timeinfoB;
    }

    
    void Update() {

        FreashTime();
        speedInfo.SetSpeed(gameRule.userCar.Speed);
    }
    public void ShowInfo(string info)
    {
        infoText.text = info;
        UITween.ShowTween("ShowInfo");
    }

    public void FreashGoodData(string info) {
        goodText.text = info;
    }
    private void FreashTime()
    {
        int minutes = (int)(gameRule.time / 60);
        // A time of 125.7 gives 2 minutes and 5 seconds, shown as "02:05"; more than 99 minutes
        // shows extra digits.
        int seconds = (int)(gameRule.time - minutes*60);
        gameTimeText.text = minutes.ToString("00") + ":" + seconds.ToString("00");
    }
    /// <summary>
    /// True shows the skip button and hides the controls by scaling them to zero; false does the
    /// reverse. The null checks let either object be left unassigned.
    /// </summary>
    public void SetSkipButtonState(bool showFlag)
    {
        if (showFlag == true)
        {
            if (skipButton != null)
            {
                skipButton.gameObject.SetActive(true);
            }
            if (controlButtonsRoot != null)
            {
                controlButtonsRoot.localScale = Vector3.zero;
            }
        }
        else
        {
            if (skipButton != null)
            {
                skipButton.gameObject.SetActive(false);
            }
            if (controlButtonsRoot != null)
            {
                controlButtonsRoot.localScale = Vector3.one;
            }
        }
    }
}
