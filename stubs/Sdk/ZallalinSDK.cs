// Stand-in for the ad and billing SDK. Billing answers unpaid; only a test may set paysInTest.
// A reward ad is ready unless the environment sets NO_REWARD_AD.
using System;
using UnityEngine;

public class ZallalinSDK {
    static ZallalinSDK instance = new ZallalinSDK();
    public bool isAdmobInterstitialOpen = true;
    public bool paysInTest;

    public static ZallalinSDK Instance() {
        return instance;
    }

    public void BillItem(ZallalinComponent target, string itemId) {
        Debug.Log("BillItem " + itemId + (paysInTest ? ": paid" : ": unpaid"));
        if (paysInTest) target.BuySucceeded();
    }

    public void CloseAdMobeInterstitialAllTheTime() {
        isAdmobInterstitialOpen = false;
    }

    public bool IsRewardAdReady() {
        return Environment.GetEnvironmentVariable("NO_REWARD_AD") == null;
    }

    public void WatchRewardAd(ZallalinComponent target) {
        Debug.Log("Reward ad watched");
        target.OnRewardAdCompleted();
    }
}
