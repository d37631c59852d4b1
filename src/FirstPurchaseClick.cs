/*
 * Toggles the first-purchase panel from a click: with at least one widget on the WidgetManager
 * stack and the panel found by GetWidget, it pops and hides the dailyBtn tween; in every other
 * case it pushes the panel.
 */
using UnityEngine;
using eeGames.Widget;
using GameDataEditor;

public class FirstPurchaseClick : MonoBehaviour 
{
	void Start () 
	{
	
	}

	void Update () 
	{
	
	}

	public void FirstPurchase_Click()
	{
        if (WidgetManager.Instance.nowStackSize >= 1)
        {
            if (WidgetManager.Instance.GetWidget(WidgetName.FirstPuechasePanel) != null)
            {
                WidgetManager.Instance.Pop();
                UITween.HideTween("dailyBtn");
            }
            else
            {
                WidgetManager.Instance.Push(WidgetName.FirstPuechasePanel);
            }
        }
        else
        {
            WidgetManager.Instance.Push(WidgetName.FirstPuechasePanel);
        }
	}
}
