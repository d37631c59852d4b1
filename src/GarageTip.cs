/*
 * Tip overlay whose targetButton destroys the tip's own GameObject and then pushes the
 * first-purchase panel.
 */
using UnityEngine;
using UnityEngine.UI;
using eeGames.Widget;

public class GarageTip : MonoBehaviour
{
    public Button targetButton;

	void Start () 
    {
        targetButton.onClick.AddListener(OnClick);
	}

    public void OnClick()
    {
        Destroy(this.gameObject);
        WidgetManager.Instance.Push(WidgetName.FirstPuechasePanel);
    }

	void Update () 
	{
	
	}
}
