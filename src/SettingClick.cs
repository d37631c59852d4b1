/*
 * Toggles the settings panel from a button: it plays a click sound, then either pops the widget
 * stack when the settings panel is found, or pushes the panel and runs the "setBtn" show tween,
 * hiding "dailyBtn" in every case.
 */
using eeGames.Widget;
using UnityEngine;

public class SettingClick : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        
    }

  public void settingClick()
    {
        
         MasterAudio.PlaySound("setmusic",1);
         // With an empty stack the lookup is skipped and the panel is pushed directly.
         if (WidgetManager.Instance.nowStackSize>=1)
         {
             if (WidgetManager.Instance.GetWidget(WidgetName.SettingPanel))
             {
          
                 WidgetManager.Instance.Pop();
                 UITween.HideTween("setBtn");
                 UITween.HideTween("dailyBtn");
             }
             else
             {
                  WidgetManager.Instance.Push(WidgetName.SettingPanel);
                  UITween.ShowTween("setBtn");
                  UITween.HideTween("dailyBtn");
             }

         }
         else
         {
              WidgetManager.Instance.Push(WidgetName.SettingPanel);
              UITween.ShowTween("setBtn");
              UITween.HideTween("dailyBtn");
         
         }


    }
}
