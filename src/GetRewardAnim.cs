/*
 * Pops its object in by scaling it from zero to one over animTime seconds.
 */
using DG.Tweening;
using UnityEngine;

public class GetRewardAnim : MonoBehaviour {
    public float animTime = 1f;

    public void PlayAnim() {
        transform.localScale = Vector3.zero;
        transform.DOScale(1f, animTime);
    }
}
