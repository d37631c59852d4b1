/*
 * Opens the daily panel by itself on the first start on a new day of the year. The day number is
 * kept in PlayerPrefs under "oldDailyDayNumber". dailyClick toggles the panel and plays the
 * "dailyBtn" show or hide tween to match.
 */
using UnityEngine;
using eeGames.Widget;
using System;
public class DailyClick : MonoBehaviour {

	void Start () {

        freshNewDays();
	}
	
	void Update () {
	
	}

    public void dailyClick()
    {
        if (WidgetManager.Instance.nowStackSize >= 1)
        {
            if (WidgetManager.Instance.GetWidget(WidgetName.DailyPanel) != null)
            {
                WidgetManager.Instance.Pop(true);
                UITween.HideTween("dailyBtn");
            }
            else
            {
                WidgetManager.Instance.Push(WidgetName.DailyPanel, true, false, false, false);
                UITween.ShowTween("dailyBtn");
            }
        }
        else
        {
            WidgetManager.Instance.Push(WidgetName.DailyPanel, true, false, false, false);
            UITween.ShowTween("dailyBtn");
        }
    }
    public void freshNewDays()
    {
        // An unset key reads as 0, which no day of the year can equal (1 to 366), so the first
        // launch always opens the panel.
        if (PlayerPrefs.GetInt("oldDailyDayNumber") == 0)
        {
            PlayerPrefs.SetInt("oldDailyDayNumber", DateTime.Now.DayOfYear);

            dailyClick();
        }

        
        else if (DateTime.Now.DayOfYear != PlayerPrefs.GetInt("oldDailyDayNumber"))
        {
            dailyClick();
            PlayerPrefs.SetInt("oldDailyDayNumber", DateTime.Now.DayOfYear);
        }
    }

    /// <summary>
    /// Keeps its own key, apart from the daily panel's. If the stored day is 45 and today is 46, it
    /// stores 46 and returns true; later calls on day 46 return false.
    /// </summary>
    public static bool TodayIsFirstEnterGame()
    {
        int lastTime = PlayerPrefs.GetInt("IsFirstEnter_TodayData", 0);

        if (DateTime.Now.DayOfYear != lastTime)
        {
            PlayerPrefs.SetInt("IsFirstEnter_TodayData", DateTime.Now.DayOfYear);
            return true;
        }
        else
        {
            return false;
        }
    }
}
