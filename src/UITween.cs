using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows (scale one) or hides (scale zero) every live tween with an id. The object stays active.
/// </summary>
public class UITween : MonoBehaviour {
    static List<UITween> tweens = new List<UITween>();
    public string id;
    public bool isShow;

    void Awake() {
        tweens.Add(this);
    }

    void OnDestroy() {
        tweens.Remove(this);
    }

    public static void ShowTween(string id) {
        foreach (UITween tween in tweens.ToArray()) {
            if (tween.id == id) {
                tween.SetShow();
                tween.Show();
            }
        }
    }

    public static void HideTween(string id) {
        foreach (UITween tween in tweens.ToArray()) {
            if (tween.id == id) {
                tween.isShow = false;
                tween.Show();
            }
        }
    }

    public void SetShow() {
        isShow = true;
    }

    public void Show() {
        transform.localScale = isShow ? Vector3.one : Vector3.zero;
    }
}
