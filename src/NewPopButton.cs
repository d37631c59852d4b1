/*
 * Pointer-up toggle for the widget chosen in thisPopType: when the stack is non-empty and that
 * widget is on top, it pops it and hides dailyBtn; otherwise it pushes that widget.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using eeGames.Widget;

public class NewPopButton : MonoBehaviour, IPointerUpHandler
{

    public WidgetName thisPopType = WidgetName.ShopPanle;
	void Start () 
	{
	
	}

	void Update () 
	{
	
	}

    public void OnPointerUp(PointerEventData eventData)
    {
        if (WidgetManager.Instance.nowStackSize > 0)
        {
            if (WidgetManager.Instance.GetTopWidget().Id != thisPopType)
            {
                WidgetManager.Instance.Push(thisPopType);
            }
            else
            {
                WidgetManager.Instance.Pop();
                UITween.HideTween("dailyBtn");
            }
        }
        else
        {
            WidgetManager.Instance.Push(thisPopType);
        }
    }
}
