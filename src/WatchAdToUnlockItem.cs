/*
 * Popup that offers to unlock an item by buying or by watching an ad. AddInfo fills the popup's
 * texts and stores a target object and two method names on an instance kept in a static field. The
 * player's choice is then passed to the target through SendMessage. Buying calls the buy method at
 * once, while the ad method is called only after the SDK reports that the reward ad has completed.
 * Each frame the button sprite shows whether a reward ad is ready.
 */
using System;
using DG.Tweening;
using eeGames.Widget;
using UnityEngine;
using UnityEngine.UI;

public class WatchAdToUnlockItem : ZallalinComponent
{
	static WatchAdToUnlockItem sington;

	public Text info;
	public Transform body;
	public GameObject messTarget;
	public string buyFunction;
	public string watchadFunction;

	public Text itembuyText;

	public static string noAdsAvailable = "No Ad Available.\nPlease check your internet connection.";

	public Image buttonimage;
	public Sprite noad;
	public Sprite havead;
	
	public GameObject typeObj;
	public GameObject typeBtn;
	public void OnBuy()
	{
		messTarget.SendMessage(buyFunction);
		UITween.HideTween("WatchAdToUnlockItem");
	}

	private void Update()
	{
		if (ZallalinSDK.Instance().IsRewardAdReady())
		{
			buttonimage.sprite = havead;
		}
		else
		{
			buttonimage.sprite = noad;
		}
	}

	public void OnWatchAd()
	{

		// An empty ad method name makes the button do nothing.
		if (watchadFunction != string.Empty)
		{
			if (ZallalinSDK.Instance().IsRewardAdReady())
			{
				ZallalinSDK.Instance().WatchRewardAd(this);
				
			}
			else
			{
				// If no ad is ready, the player sees the connection notice instead.
				InfoWindowsCtrl.AddInfo(gameObject, noAdsAvailable);
			}
		}
	}

	public override void OnRewardAdCompleted()
	{
		messTarget.SendMessage(watchadFunction);
		UITween.HideTween("WatchAdToUnlockItem");
	}

	public static void Close()
	{
		UITween.HideTween("WatchAdToUnlockItem");
	}

	public static void AddInfo(GameObject target, string info, string itemtext = "", string buyFunction = "",
		string watchadFunction = "")
	{
		if (sington != null)
		{
			UITween.ShowTween("WatchAdToUnlockItem");
			sington.transform.localScale = Vector3.one;
			sington.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
			sington.info.text = info;
			sington.itembuyText.text = itemtext;
			sington.messTarget = target;
			sington.buyFunction = buyFunction;
			sington.watchadFunction = watchadFunction;
		}
		else
		{
			// On the first call the popup is found in the scene and kept for later calls.
			sington = FindObjectOfType<WatchAdToUnlockItem>();
			sington.transform.localScale = Vector3.one;
			sington.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
			sington.info.text = info;
			sington.itembuyText.text = itemtext;
			sington.messTarget = target;
			sington.buyFunction = buyFunction;
			sington.watchadFunction = watchadFunction;
		}
	}
}
