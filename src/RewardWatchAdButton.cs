/*
 * Handles a watch-ad click. With a reward ad ready it passes itself to availableActionButton,
 * otherwise it shows the no-ads message, and a completed ad runs finishWatchAdAction. Both
 * delegates are called without a null check.
 */
using System;

public class RewardWatchAdButton : ZallalinComponent {
    public Action finishWatchAdAction;
    public Action<RewardWatchAdButton> availableActionButton;

    public void OnClick() {
        if (ZallalinSDK.Instance().IsRewardAdReady()) {
            availableActionButton(this);
        } else {
            InfoWindowsCtrl.AddInfo(gameObject, WatchAdToUnlockItem.noAdsAvailable);
        }
    }

    public override void OnRewardAdCompleted() {
        finishWatchAdAction();
    }
}
