// Stand-in for the ad and billing SDK's ZallalinComponent: what the SDK calls back.
using UnityEngine;

public class ZallalinComponent : MonoBehaviour {
    public virtual void BuySucceeded() {
    }

    public virtual void OnRewardAdCompleted() {
    }
}
