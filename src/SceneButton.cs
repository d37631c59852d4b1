/*
 * A map-selection tile: it loads a scene record by key, shows its icon, prices and lock state, and
 * offers unlocking with coins, a real-money purchase or a rewarded ad. Every unlock path marks the
 * record unlocked, makes it the user's nowScene, reloads the tile and posts "FreashSceneChoose".
 * Every tile listening for that notification compares nowScene with its own key: the matching tile
 * highlights itself and, if unlocked, opens level selection, while the others drop their outline
 * and move the unlock buttons away. LoadData must run before any click, because OnClick reads data
 * without a null check.
 */
using DG.Tweening;
using eeGames.Widget;
using GameDataEditor;
using UnityEngine;
using UnityEngine.UI;
public class SceneButton:ZallalinComponent{
    public Text sceneName;
    
    public Text needCoin;
    
    public Text needMoney;
    
    public Image view;
    
    public Image lockImage;
    
    public Image outLine;
    
    public GameObject buyButton;
    
    public GameObject buyButton2;
    
    public GameObject watchADButton;
    
    public GDESceneDataData data;
    
    public System.Collections.Generic.List<Sprite> sceneSps;
    
    public Image sceneBg;
    
    public GameObject unlockBtns;
    
    public GameObject lockPosition;
    
    public LevelSelect levelSelect;
    
    public Transform mainbg;
    
    public bool removeAd;
    
    public UITween[] shakeUnlockUItween;
    
    public RewardWatchAdButton WatchADsReward;
    
    /// <summary>
    /// Registers for the "FreashSceneChoose" notification, whose name matches the private method
    /// below. The ad callbacks are wired only when WatchADsReward is assigned, so a finished ad
    /// unlocks this scene.
    /// </summary>
    private void Awake(){
        NotificationCenter.DefaultCenter.AddObserver(this, "FreashSceneChoose");
        if (WatchADsReward != null){
            WatchADsReward.finishWatchAdAction = this.SuccessUnlockScene;
            WatchADsReward.availableActionButton = this.OnClickWatchVideo;
        }
    }
    
    /// <summary>
    /// Does the same steps as BuySucceeded, without the removeAd branch. nowScene is set before the
    /// notification is posted, so the refresh highlights this tile.
    /// </summary>
    private void SuccessUnlockScene(){
        data.isunlcok = true;
        
        Main.Sington().GetUserData().nowScene = data.Key;
        
        this.LoadData(data.Key);
        
        MasterAudio.PlaySound("Buy");
        
        NotificationCenter.DefaultCenter.PostNotification(this, "FreashSceneChoose");
    }
    
    private void OnClickWatchVideo(RewardWatchAdButton target){
        ZallalinSDK.Instance().WatchRewardAd(target);
    }
    
    public void LoadData(string key){
        // Fills data from the game data by key; every later call in this method reads that record.
        Main.Sington().GetGameDate().TryGetCustom(key, out data);
        
        view.sprite = Resources.Load<Sprite>("Icon/" + data.viewImage);
        // Concatenating with string.Empty turns the prices into text.
        needCoin.text = string.Empty + data.money;
        needMoney.text = string.Empty + data.usd;
        this.someScene(key);
        if (data.isunlcok){
            view.color = Color.white;
            buyButton.SetActive(false);
            buyButton2.SetActive(false);
            watchADButton.SetActive(false);
        } else{
            // Locked tiles are tinted to half-brightness grey.
            view.color = new Color(0.5f, 0.5f, 0.5f, 1);
            buyButton.SetActive(false);
            watchADButton.SetActive(data.watchadMap);
            // The ad and cash buttons are moved out of this tile to its parent's hierarchy.
            watchADButton.transform.parent = this.transform.parent;
            
            // The cash button shows only when usd is not the literal text "null".
            buyButton2.SetActive(data.usd != "null");
            buyButton2.transform.parent = this.transform.parent;
        }
    }
    
    /// <summary>
    /// Runs on each "FreashSceneChoose" notification; the null check skips tiles whose LoadData has
    /// not run yet.
    /// </summary>
    private void FreashSceneChoose(){
        if (data == null)
            return;
        
        if (Main.Sington().GetUserData().nowScene == data.Key){
            outLine.gameObject.SetActive(true);
            
            NotificationCenter.DefaultCenter.PostNotification(this, "FreashInfo");
            
            if (data.isunlcok){
                levelSelect.transform.localScale = Vector3.one;
                levelSelect.goLevel();
            }
            btnClickAnimation(true);
        } else{
            outLine.gameObject.SetActive(false);
            // Moving the unlock buttons to y 100000 puts them out of view without deactivating
            // them.
            unlockBtns.transform.position = new Vector3(0, 100000, 0);
            
            btnClickAnimation(false);
        }
    }
    
    /// <summary>
    /// The selected tile rises to local y 5 and scales to 1.1, and an unselected tile returns to y
    /// -5 and scale 1, both over 0.2 seconds.
    /// </summary>
    public void btnClickAnimation(bool isselected){
        if (isselected){
            this.mainbg.DOLocalMoveY(5, 0.2f);
            this.mainbg.DOScale(1.1f, 0.2f);
        } else{
            this.mainbg.DOLocalMoveY(-5, 0.2f);
            this.mainbg.DOScale(1f, 0.2f);
        }
    }
    /// <summary>
    /// Only an unlocked tile changes nowScene. A locked tile posts the refresh with the old
    /// nowScene, so the current selection stays as it is.
    /// </summary>
    public void OnClick(){
        if (data.isunlcok){
            Main.Sington().GetUserData().nowScene = data.Key;
            NotificationCenter.DefaultCenter.PostNotification(this, "FreashSceneChoose");
        } else{
            ShowUItween();
            NotificationCenter.DefaultCenter.PostNotification(this, "FreashSceneChoose");
        }
    }
    
    public void ShowUItween(){
        // With no shake tweens assigned, it falls back straight to the coin-purchase prompt.
        if (this.shakeUnlockUItween.Length > 0){
            for (int i = 0; i < shakeUnlockUItween.Length; i++){
                shakeUnlockUItween[i].SetShow();
                shakeUnlockUItween[i].Show();
            }
        } else{
            OnBuy();
        }
    }
    
    public void OnBuy(){
        // Passes the name "BuyYes", which matches the private method below.
        InfoWindowsCtrl.AddInfo(gameObject, "Do you wanna unlock this MAP?", "BuyYes", false, string.Empty);
    }
    
    public void OnBuyByRealMoney(){
        Debug.Log(data.paykey);
        ZallalinSDK.Instance().BillItem(this, data.paykey);
    }
    
    /// <summary>
    /// Runs after a real-money purchase; when removeAd is set, interstitial ads are also turned
    /// off.
    /// </summary>
    public override void BuySucceeded(){
        data.isunlcok = true;
        
        Main.Sington().GetUserData().nowScene = data.Key;
        
        this.LoadData(data.Key);
        
        MasterAudio.PlaySound("Buy");
        
        NotificationCenter.DefaultCenter.PostNotification(this, "FreashSceneChoose");
        if (this.removeAd){
            ZallalinSDK.Instance().CloseAdMobeInterstitialAllTheTime();
        }
    }
    
    private void BuyYes(){
        // For example, with 500 coins and a price of 300, the user is left with 200 and the scene
        // unlocks. With fewer coins than the price, the user is offered "GoShop" instead.
        if (Main.Sington().GetUserData().money >= data.money){
            Main.Sington().GetUserData().money -= data.money;
            
            data.isunlcok = true;
            
            Main.Sington().GetUserData().nowScene = data.Key;
            
            this.LoadData(data.Key);
            
            
            MasterAudio.PlaySound("Buy");
            
            NotificationCenter.DefaultCenter.PostNotification(this, "FreashSceneChoose");
        } else{
            InfoWindowsCtrl.AddInfo(gameObject, "Not enough cash!\nDo you wanna buy some?", "GoShop", false, string.Empty);
        }
    }
    //------------------------------------//
    //	   No cash go shop
    //-----------------------------------//
    private void GoShop(){
        // Starts a 2-second change to "Shop". If a shop panel widget already exists, the top
        // widget is popped and "dailyBtn" is hidden; otherwise the shop panel is pushed.
        ChangeScene.StartChange("Shop", 2f);
        if (WidgetManager.Instance.nowStackSize >= 1){
            if (WidgetManager.Instance.GetWidget(WidgetName.ShopPanle) != null){
                WidgetManager.Instance.Pop(true);
                UITween.HideTween("dailyBtn");
            } else{
                WidgetManager.Instance.Push(WidgetName.ShopPanle, true, false, false, false);
            }
        } else{
            WidgetManager.Instance.Push(WidgetName.ShopPanle, true, false, false, false);
        }
    }
    /// <summary>
    /// Maps the four known keys to a label and to sceneSps indexes 0–3, so sceneSps needs four
    /// sprites. Any other key leaves the label and background unchanged.
    /// </summary>
    public void someScene(string key){
        switch (key){
            case "scene1":
                sceneName.text = "MAP 1";
                sceneBg.sprite = sceneSps[0];
                break;
            case "scene2":
                sceneName.text = "MAP 2";
                sceneBg.sprite = sceneSps[1];
                break;
            case "scene3":
                sceneName.text = "MAP 3";
                sceneBg.sprite = sceneSps[2];
                break;
            case "scene4":
                sceneName.text = "MAP 4";
                sceneBg.sprite = sceneSps[3];
                break;
        }
    }
}
