/*
 * Activates its object at full scale and shows every active UITween on it and below it.
 */
using UnityEngine;

public class UiAnimation : MonoBehaviour {
    public void StartPlay() {
        gameObject.SetActive(true);
        transform.localScale = Vector3.one;
        foreach (UITween tween in gameObject.GetComponentsInChildren<UITween>()) {
            tween.SetShow();
            tween.Show();
        }
    }
}
