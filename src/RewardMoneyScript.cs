/*
 * Shows a "+amount" label and plays its reward animation, then, once the animation's length has
 * elapsed, plays the Buy sound and adds the amount to the user's money.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class RewardMoneyScript : MonoBehaviour
{
    public Text showMoney;

    public void RewardMoney(int num)
    {
        if (showMoney)
        {
            showMoney.text = "+" + num;
            showMoney.gameObject.SetActive(true);
            showMoney.GetComponent<GetRewardAnim>().PlayAnim();
            showMoney.gameObject.SetActive(false);
            DOVirtual.DelayedCall(showMoney.GetComponent<GetRewardAnim>().animTime, (() =>
            {
                MasterAudio.PlaySound("Buy", 1, null, 0, null);
                // Money is credited only when the delayed call fires.
                Main.Sington().GetUserData().money += num;
            }));
        }
    }
}
