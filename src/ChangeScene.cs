using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ChangeScene : MonoBehaviour {
    public Text title;

    /// <summary>
    /// Shows the cover titled sceneName, and hides it after time seconds.
    /// </summary>
    public static void StartChange(string sceneName, float time) {
        ChangeScene cover = FindObjectOfType<ChangeScene>();
        cover.title.text = sceneName;
        cover.transform.localScale = Vector3.one;
        DOVirtual.DelayedCall(time, () => {
            cover.transform.localScale = Vector3.zero;
        });
    }
}
