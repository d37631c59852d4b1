/*
 * Purchase button bound to one car or scene slot: a click bills purchaseId through the SDK, and
 * the BuySucceeded override applies the reward. RefreshCarStateInPurchase reads the slot's unlock
 * flag and masks the button once the slot is unlocked. It runs on Start, on every enable and after
 * a reward is invoked, and the component is registered as an observer under that method's name.
 * Car flags come from the Garage in the scene when one exists; scene flags and the fallback car
 * flags come from game data records listed by schema key.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using GameDataEditor;

public class FirstPurchaseItem : ZallalinComponent
{
    public float price;
    public Image icon;
    public Text addText;
    public Text priceText;
    public GameObject buttonMask;
    public GameObject buyButton;

    public bool isCar = false; //　是车是场景　
    public int num;//　车/场景 的第几个

    public string purchaseId = string.Empty;

    public bool removeAds = true;

    public UnityEvent purchaseReward = new UnityEvent();

    void Start()
    {
        gameObject.GetComponent<Button>().onClick.AddListener(OnPurchase);
        NotificationCenter.DefaultCenter.AddObserver(this, "RefreshCarStateInPurchase");

        RefreshCarStateInPurchase();
    }

    public void OnPurchase()
    {
        ZallalinSDK.Instance().BillItem(this, purchaseId);
    }

    void OnEnable()
    {
        RefreshCarStateInPurchase();
    }

    public override void BuySucceeded()
    {
        Debug.Log(gameObject.name + "-> purchased _> Removead : " + removeAds.ToString());

        // removeAds defaults to true, so unless it is cleared in the inspector, every successful
        // purchase calls the SDK's interstitial close.
        if (removeAds)
        {
            ZallalinSDK.Instance().CloseAdMobeInterstitialAllTheTime();
        }

        if (purchaseReward != null)
        {
            purchaseReward.Invoke();

            RefreshCarStateInPurchase();
        }

        GoogleAnalyticsV4.instance.LogEvent(">>Scene:" + Application.loadedLevelName + ">>FirstPurchasePanel", Application.loadedLevelName, "this.gameObject.name:" + gameObject.name + ":" + purchaseId + ":" + price.ToString("f2"), 0);
    }

    public void RefreshCarStateInPurchase()
    {
        if (buttonMask != null)
        {
            if (isCar)
            {
                // When the slot is unlocked, the mask is shown, and both the Button component and
                // buyButton are turned off so an owned slot cannot be bought again; when it is
                // locked, the reverse applies.
                bool isUnlock = GetCarIsUnlock(num);
                buttonMask.SetActive(isUnlock);
                gameObject.GetComponent<Button>().enabled = !isUnlock;
                buyButton.SetActive(!isUnlock);
            }
            else
            {
                bool isUnlock = GetMapIsUnlock(num);
                buttonMask.SetActive(isUnlock);
                gameObject.GetComponent<Button>().enabled = !isUnlock;
                buyButton.SetActive(!isUnlock);
            }
        }
    }

    public bool GetCarIsUnlock(int number)
    {
        if (FindObjectOfType<Garage>() != null)
        {
            // num indexes the Garage cars list directly, so it must lie within that list's range.
            return FindObjectOfType<Garage>().cars[number].isunlcok;
        }
        else
        {
            // Without a Garage, the car list is rebuilt in the order of the keys from
            // GetKeysBySchema("Car"), and num indexes into that order; GetMapIsUnlock does the
            // same for SceneData.
            var cars = new List<GDECarData>();
            var keys = Main.Sington().GetKeysBySchema("Car");
            for (int i = 0; i < keys.Count; i++)
            {
                GDECarData car;
                GDEDataManager.DataDictionary.TryGetCustom(keys[i], out car);
                cars.Add(car);
            }
            return cars[number].isunlcok;
        }
    }

    public bool GetMapIsUnlock(int number)
    {
        var scenes = new List<GDESceneDataData>();
        var keys = Main.Sington().GetKeysBySchema("SceneData");
        for (int i = 0; i < keys.Count; i++)
        {
            GDESceneDataData scene;
            GDEDataManager.DataDictionary.TryGetCustom(keys[i], out scene);
            scenes.Add(scene);
        }
        return scenes[number].isunlcok;
    }
}
