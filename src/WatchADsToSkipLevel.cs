/*
 * Offers a rewarded ad that skips to the next level, and hides itself at level 40 or when the next
 * level is already unlocked. After the ad, it unlocks the next level, advances nowlevel, resets
 * TimeManager.scale to 1 and reloads the current scene through Loading.
 */
using UnityEngine;
public class WatchADsToSkipLevel : MonoBehaviour
{
    public RewardWatchAdButton watchADToSkipLevel;

    private void Start()
    {
        if (this.watchADToSkipLevel != null)
        {
            watchADToSkipLevel.finishWatchAdAction = SuccessSkipLevel;
            watchADToSkipLevel.availableActionButton = OnClickWatchVideo;
        }
        if (Main.Sington().GetUserData().nowlevel == 40)
        {
            gameObject.SetActive(false);
            return;
        }

        if (Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel + 1).isunlcok)
            gameObject.SetActive(false);
        else
            gameObject.SetActive(true);
    }

    private void OnClickWatchVideo(RewardWatchAdButton target)
    {
        ZallalinSDK.Instance().WatchRewardAd(target);
    }

    public void SuccessSkipLevel()
    {
        // When there is no data for the next level, it loads "Cover" instead and leaves nowlevel
        // unchanged.
        if (Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel + 1) == null)
        {
            Loading.LoadScene("Cover", "Loading");
            return;
        }
        Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel + 1).isunlcok = true;
        Main.Sington().GetUserData().nowlevel += 1;
        TimeManager.scale = 1;
        Loading.LoadScene(Application.loadedLevelName, "Loading");
    }

}
